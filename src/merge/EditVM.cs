/*
 * Edit view model for a merge: the model's In ports, checked against busy ports, are its only
 * inputs, with no outputs.
 */
using System.Collections.Generic;
using System.Linq;
using vspd.vm;

namespace vspd.merge
{
	class EditVM : BundleEditorVM<Merge, EditPane>
	{
		public EditVM(Merge model, BusyPorts busyPorts)
			: base(model, Properties.Resources.Merge_Edit_Hint)
		{
			Ins = new PortVM.VRPortList(model.In, busyPorts, true);
		}

		public PortVM.VRPortList Ins { get; }

		/// <summary>
		/// Default name fills the resource format with input names joined by hyphens.
		/// </summary>
		protected override string GeneratedName
			=> string.Format(Properties.Resources.Merge_OldName, string.Join("-", Ins.Select(p => p.Name)));

		protected override IEnumerable<PortVM> GetInputs()
			=> Ins;

		protected override IEnumerable<PortVM> GetOutputs()
			=> Enumerable.Empty<PortVM>();

		/// <summary>
		/// An error from SaveDirection passes through; a null result still fails when at most one
		/// input exists.
		/// </summary>
		protected override string SavePorts()
			=> SaveDirection(false) switch
			{
				null when model.In.Count <= 1 => Properties.Resources.Merge_Error_2Ports,
				var error => error,
			};
	}
}
