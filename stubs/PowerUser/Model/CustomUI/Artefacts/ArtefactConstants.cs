// Replacement for the maker's shared Office library: the base of the control tables.
using System;
using System.Collections.Generic;
using PowerUser.Model.CustomUI.Controls;

namespace PowerUser.Model.CustomUI.Artefacts
{
    /// <summary>
    /// A table of controls by id, filled by InitializeDicts when constructed.
    /// </summary>
    public abstract class ArtefactConstants
    {
        protected ArtefactConstants()
        {
            InitializeDicts();
        }

        protected List<Dictionary<string, ControlBase>> Dicts { get; } = new List<Dictionary<string, ControlBase>>();

        /// <summary>
        /// All registered controls.
        /// </summary>
        public IEnumerable<ControlBase> Controls => throw new NotImplementedException();

        protected abstract void InitializeDicts();

        protected T InitializeProperties<T>(T control) where T : ControlBase
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The control registered under this id, or null.
        /// </summary>
        public ControlBase GetControl(string id)
        {
            throw new NotImplementedException();
        }
    }
}
