// Replacement for the maker's shared Office library: the context-menu control table.
using System;
using System.Collections.Generic;
using PowerUser.Model.CustomUI.Artefacts.ContextMenus.Controls;
using PowerUser.Model.CustomUI.Controls;

namespace PowerUser.Model.CustomUI.Artefacts.ContextMenus
{
    public abstract class ContextMenusConstants : ArtefactConstants
    {
        protected abstract ContextMenuGallery ShapeUpdateIconStyle { get; }
        protected abstract ContextMenuGallery GroupUpdateIconStyle { get; }
        protected abstract ContextMenuGallery FreeFormUpdateIconStyle { get; }

        /// <summary>
        /// The icon-style gallery (styles 1-7) with this id.
        /// </summary>
        protected ContextMenuGallery GetUpdateIconStyle(string galleryId, Func<bool> getVisible)
        {
            throw new NotImplementedException();
        }

        protected void InitializeIconsStyleContextMenuShape(Dictionary<string, ControlBase> dict)
        {
            throw new NotImplementedException();
        }

        protected void InitializeIconsStyleContextMenuGroup(Dictionary<string, ControlBase> dict)
        {
            throw new NotImplementedException();
        }

        protected void InitializeIconsStyleContextMenuFreeForm(Dictionary<string, ControlBase> dict)
        {
            throw new NotImplementedException();
        }
    }
}
