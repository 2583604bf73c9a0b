using System;

namespace vspd
{
    public interface IPortEditorVM : IEditorVM
    {
        /// <summary>
        /// This is typed as object, so any icon form the UI can bind to is accepted.
        /// </summary>
        object Icon { get; }
    }

    /// <summary>
    /// GetError covers both the VM's own state and outside checks.
    /// </summary>
    public interface IPortEditorValidator
    {
        /// <summary>
        /// Checks VM iternals and performs external checkes (COM name registration)
        /// </summary>
        String GetError();
    }
}
