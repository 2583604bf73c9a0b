using System;
using System.Collections.Generic;
using System.Linq;
using vspd.bundle;

namespace vspd.vm
{
    /// <summary>
    /// The access list of a virtual port: which programs may open it. Save hands the list to the
    /// saver.
    /// </summary>
    public class AclVM : ObservableObject
    {
        /// <summary>
        /// ProgramAccess holds a mask of 256 characters, the last of them the terminating zero.
        /// </summary>
        public const int MaxMask = 255;

        private readonly Action<List<ProgramAccess>> saver;

        protected AclVM(List<ProgramAccess> programs, Action<List<ProgramAccess>> saver)
        {
            this.saver = saver;
            Acl = new RowList<Program>((programs ?? new List<ProgramAccess>())
                .Select(p => new Program { Mask = p.mask, Allow = p.allow }));
        }

        public IList<Program> Acl { get; }

        protected void Save()
        {
            saver(Acl.Select(p => new ProgramAccess { mask = p.Mask, allow = p.Allow }).ToList());
        }

        public class Program : ListRow
        {
            public string Mask { get; set; }
            public bool Allow { get; set; } = true;

            protected override string Key => Mask;

            public string Error
            {
                get
                {
                    if (string.IsNullOrEmpty(Mask))
                        return Properties.Resources.Error_Mask_Empty;
                    if (Mask.Length > MaxMask)
                        return Properties.Resources.Error_Mask_TooLong;
                    if (IsTwice)
                        return Properties.Resources.Error_Twice;
                    return null;
                }
            }
        }
    }
}
