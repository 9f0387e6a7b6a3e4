// Replacement for the maker's shared Office library: the base of the control tables.
using System;
using System.Collections.Generic;
using System.Linq;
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
        public IEnumerable<ControlBase> Controls => Dicts.SelectMany(d => d.Values);

        protected abstract void InitializeDicts();

        /// <summary>
        /// Marks the free-version copies (ids starting with FREE_VERSION); returns the control.
        /// </summary>
        protected T InitializeProperties<T>(T control) where T : ControlBase
        {
            control.IsFreeVersionSpecific = control.Id != null && control.Id.StartsWith(CustomUiConstants.ConstantsWord.FREE_VERSION, StringComparison.Ordinal);
            return control;
        }

        /// <summary>
        /// The control registered under this id, or null.
        /// </summary>
        public ControlBase GetControl(string id)
        {
            foreach (var dict in Dicts)
            {
                if (dict.TryGetValue(id, out var control))
                {
                    return control;
                }
            }
            return null;
        }
    }
}
