/*
 * Merge bundle model whose ports are all inputs; it supplies its info pane and edit view model.
 */
using System.Windows;
using vspd.vm;

namespace vspd.merge
{
	public class Merge : ProBundle
	{
		public Merge()
		{
		}

		public Merge(params string[] coms)
		{
			// Each given name becomes a virtual input port of the Merge type.
			foreach (var c in coms)
				In.Add(new Port(Type, false) { Name = c, Mode = PortMode.Virtual });
		}

		public override BundleType Type
			=> BundleType.Merge;

		public override FrameworkElement CreateInfoPane()
			=> new InfoPane();

		public override IBundleEditorVM CreateEditVM(MainWindowVM mainVM, object arg)
			=> new EditVM(this, mainVM.GetBusyPorts(this));

		public override void FixInvariants()
		{
			this.EnsureMany(false, PortMode.Virtual, PortMode.Real);
			// Clearing Out keeps a merge without outputs.
			Out.Clear();
		}
	}
}
