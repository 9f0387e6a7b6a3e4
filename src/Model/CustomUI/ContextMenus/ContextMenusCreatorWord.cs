/*
 * Builds Word's context-menu tree from three built-in menus, each looked up by its idMso through
 * CustomUiConstants with its icon-style gallery added beneath it. The grouped-object menu also
 * gets a map submenu and an edit-map entry. Every control comes from CustomUiConstants by id, and
 * this code only decides which control is the parent of which and in what order they are added.
 */
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Artefacts.ContextMenus.Controls;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.CustomUI.Interfaces;

namespace CalreNix.Model.CustomUI.ContextMenus
{
    /// <summary>
    /// Builds the context-menu tree from ContextMenusConstantsWord: the icon-style gallery on the
    /// shape, grouped-object and freeform menus, and the map entries on the grouped-object menu.
    /// </summary>
    internal class ContextMenusCreatorWord : IArtefact
    {
        public IControlContainer GetArtefact(PuArtefact artefact)
        {
            var contextMenus = new ContextMenuCollection();
            contextMenus.AddChildren(CreateContextMenu("ContextMenuShape", "CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE"));

            // This menu gets more than its gallery, so it is kept in a variable until its map
            // entries are attached.
            var objectsGroup = CreateContextMenu("ContextMenuObjectsGroup", "CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE");
            // The legend and colour-legend entries go into this submenu first; the submenu is then
            // added to the group menu, ahead of the edit-map entry.
            var selectShapes = GetControl("CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_MENU");
            selectShapes.AddChildren(GetControl("CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_LEGEND"));
            selectShapes.AddChildren(GetControl("CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_COLOR_LEGEND"));
            objectsGroup.AddChildren(selectShapes);
            objectsGroup.AddChildren(GetControl("CONTEXT_MENU_BTN_EDIT_MAP"));
            contextMenus.AddChildren(objectsGroup);

            contextMenus.AddChildren(CreateContextMenu("ContextMenuShapeFreeform", "CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE"));
            return contextMenus;
        }

        /// <summary>
        /// A built-in menu holding its icon-style gallery.
        /// </summary>
        private static ControlBase CreateContextMenu(string idMso, string galleryId)
        {
            // The built-in menu is fetched by idMso, and its gallery is the only child added to it
            // here.
            var contextMenu = CustomUiConstants.GetCustomUiControl<ContextMenuObject>(idMso);
            contextMenu.AddChildren(GetControl(galleryId));
            return contextMenu;
        }

        private static ControlBase GetControl(string id)
        {
            return CustomUiConstants.GetCustomUiControl(id);
        }
    }
}
