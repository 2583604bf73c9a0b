namespace vspd.Utils
{
    /// <summary>
    /// What an alert shows: a null button text leaves that button out.
    /// </summary>
    public class AlertWindow
    {
        public string Title { get; set; }
        public string FirstLine { get; set; }
        public string SecondLine { get; set; }
        public string OkButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public string ThirdButtonText { get; set; }
        public bool ThirdButtonClicked { get; set; }
    }
}
