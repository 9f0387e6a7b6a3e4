// Replacement for the maker's shared Office library: the find-a-feature view model.
using System;
using PowerUser.Model.CustomUI.Controls;
using PuCommon.ViewModels.Common;

namespace PowerUser.ViewModels
{
    /// <summary>
    /// Lists the ribbon features whose label matches the search text.
    /// </summary>
    public abstract class FindViewModel : MainViewModel
    {
        /// <summary>
        /// Closes the host window.
        /// </summary>
        public Action Close { get; set; }

        protected abstract bool IsADuplicate(ControlBase controlBase);

        protected bool IsCommonDuplicate(ControlBase controlBase)
        {
            throw new NotImplementedException();
        }

        public void Initialize()
        {
            throw new NotImplementedException();
        }

        public void Find()
        {
            throw new NotImplementedException();
        }
    }
}
