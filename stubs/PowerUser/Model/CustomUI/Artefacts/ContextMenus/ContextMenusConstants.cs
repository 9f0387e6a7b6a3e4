// Replacement for the maker's shared Office library: the context-menu control table.
using System;
using System.Collections.Generic;
using PowerUser.Model.CustomUI.Artefacts.ContextMenus.Controls;
using PowerUser.Model.CustomUI.Controls;
using PuCommon.Properties;

namespace PowerUser.Model.CustomUI.Artefacts.ContextMenus
{
    public abstract class ContextMenusConstants : ArtefactConstants
    {
        private const int IconStyleCount = 7;

        protected abstract ContextMenuGallery ShapeUpdateIconStyle { get; }
        protected abstract ContextMenuGallery GroupUpdateIconStyle { get; }
        protected abstract ContextMenuGallery FreeFormUpdateIconStyle { get; }

        /// <summary>
        /// The icon-style gallery (styles 1-7) with this id; item n has the id galleryId_n.
        /// </summary>
        protected ContextMenuGallery GetUpdateIconStyle(string galleryId, Func<bool> getVisible)
        {
            var gallery = InitializeProperties(new ContextMenuGallery
            {
                Id = galleryId,
                GetLabel = () => Translations.ICON_STYLE,
                GetImage = () => "IconStyle.png",
                GetVisible = getVisible,
                OnAction = "OnGalleryButtonClicked"
            });
            for (var style = 1; style <= IconStyleCount; style++)
            {
                var number = style;
                gallery.AddChildren(InitializeProperties(new ContextMenuGalleryItem
                {
                    Id = galleryId + "_" + number,
                    GetLabel = () => string.Format(Translations.ICON_STYLE_X, number)
                }));
            }
            return gallery;
        }

        protected void InitializeIconsStyleContextMenuShape(Dictionary<string, ControlBase> dict)
        {
            AddGallery(dict, ShapeUpdateIconStyle);
        }

        protected void InitializeIconsStyleContextMenuGroup(Dictionary<string, ControlBase> dict)
        {
            AddGallery(dict, GroupUpdateIconStyle);
        }

        protected void InitializeIconsStyleContextMenuFreeForm(Dictionary<string, ControlBase> dict)
        {
            AddGallery(dict, FreeFormUpdateIconStyle);
        }

        /// <summary>
        /// Registers the gallery and each of its items, so a clicked item id can be looked up.
        /// </summary>
        private static void AddGallery(Dictionary<string, ControlBase> dict, ContextMenuGallery gallery)
        {
            dict.Add(gallery.Id, gallery);
            foreach (ControlBase item in gallery.Children)
            {
                dict.Add(item.Id, item);
            }
        }
    }
}
