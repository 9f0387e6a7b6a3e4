/*
 * Builds the Word context-menu definitions as three dictionaries keyed by control id: shapes,
 * object groups and freeform shapes. Each dictionary holds a built-in Office menu (flagged
 * IsIdMso) plus custom controls and icon-style galleries, and is appended to the base class's
 * Dicts. Every control is built fresh by a property getter that wires its id, label, image,
 * visibility and action delegates, then passes it through InitializeProperties. Visibility
 * callbacks read the live Word selection or map state. Any exception is logged and the control is
 * hidden instead of breaking the menu.
 */
using System;
using System.Collections.Generic;
using Microsoft.CSharp.RuntimeBinder;
using PowerUser.Model.CustomUI;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Artefacts.ContextMenus;
using PowerUser.Model.CustomUI.Artefacts.ContextMenus.Controls;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.CustomUI.Interfaces.Support;
using PowerUser.Model.Helpers;
using CalreNix.Model.Helpers;
using CalreNix.Model.Managers;
using PuCommon.Model.Helpers;
using PuCommon.Properties;

namespace CalreNix.Model.CustomUI.ContextMenus
{
	internal class ContextMenusConstantsWord : ContextMenusConstants
	{
		/// <summary>
		/// Keys duplicate each control's Id. Dictionary.Add throws on a repeated key, so filling
		/// these dictionaries a second time on the same instance would fail.
		/// </summary>
		private readonly Dictionary<string, ControlBase> _dictContextMenusShape = new Dictionary<string, ControlBase>();

		private readonly Dictionary<string, ControlBase> _dictContextMenusObjectsGroup = new Dictionary<string, ControlBase>();

		private readonly Dictionary<string, ControlBase> _dictContextMenusFreeForm = new Dictionary<string, ControlBase>();

		/// <summary>
		/// Each dictionary is filled before it is added, and the Add order fixes its position in
		/// Dicts: shape, then group, then freeform.
		/// </summary>
		protected override void InitializeDicts()
		{
			InitializeContextMenusShape();
			base.Dicts.Add(_dictContextMenusShape);
			InitializeContextMenusObjectsGroup();
			base.Dicts.Add(_dictContextMenusObjectsGroup);
			InitializeContextMenusFreeForm();
			base.Dicts.Add(_dictContextMenusFreeForm);
		}

		private void InitializeContextMenusShape()
		{
			_dictContextMenusShape.Add("ContextMenuShape", ContextMenusShape);
			InitializeIconsStyleContextMenuShape(_dictContextMenusShape);
		}

		private void InitializeContextMenusObjectsGroup()
		{
			_dictContextMenusObjectsGroup.Add("ContextMenuObjectsGroup", ContextMenusObjectsGroup);
			// The map controls are registered only under the object-group menu, so they can appear
			// only when Word shows that built-in menu.
			_dictContextMenusObjectsGroup.Add("CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_MENU", MapsSelectShapesMenu);
			_dictContextMenusObjectsGroup.Add("CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_LEGEND", MapsSelectShapesLegend);
			_dictContextMenusObjectsGroup.Add("CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_COLOR_LEGEND", MapsSelectShapesColorLegend);
			_dictContextMenusObjectsGroup.Add("CONTEXT_MENU_BTN_EDIT_MAP", EditMap);
			InitializeIconsStyleContextMenuGroup(_dictContextMenusObjectsGroup);
		}

		private void InitializeContextMenusFreeForm()
		{
			_dictContextMenusFreeForm.Add("ContextMenuShapeFreeform", ContextMenuFreeForm);
			InitializeIconsStyleContextMenuFreeForm(_dictContextMenusFreeForm);
		}

		/// <summary>
		/// IsIdMso marks the Id as a built-in Office control id, so the custom controls attach to
		/// Word's existing shape menu rather than a new one. Every read of this property allocates
		/// a new object.
		/// </summary>
		protected ContextMenuObject ContextMenusShape
		{
			get
			{
				ContextMenuObject navigationItem = new ContextMenuObject();
				navigationItem.Id = "ContextMenuShape";
				navigationItem.IsIdMso = true;
				ContextMenuObject navigationItem2 = navigationItem;
				return InitializeProperties(navigationItem2);
			}
		}

		/// <summary>
		/// The three icon-style galleries differ only in id; each uses the same HasShapeIcon check
		/// from ContextualShapesManager.
		/// </summary>
		protected override ContextMenuGallery ShapeUpdateIconStyle => GetUpdateIconStyle("CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE", ContextualShapesManager.Instance.HasShapeIcon);

		protected ContextMenuObject ContextMenusObjectsGroup
		{
			get
			{
				ContextMenuObject navigationItem = new ContextMenuObject();
				navigationItem.Id = "ContextMenuObjectsGroup";
				navigationItem.IsIdMso = true;
				ContextMenuObject navigationItem2 = navigationItem;
				return InitializeProperties(navigationItem2);
			}
		}

		protected ContextMenuMenu MapsSelectShapesMenu
		{
			get
			{
				ContextMenuMenu menu = new ContextMenuMenu();
				((Menu)menu).Id = "CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_MENU";
				((Menu)menu).GetLabel = () => Translations.SELECT_MAP_SHAPES;
				// Selection is dynamic COM, so members are bound at runtime. A selection type
				// lacking ShapeRange throws, which the catch turns into false.
				menu.GetVisible = delegate
				{
					try
					{
						dynamic selection = ConstantsWord.Instance.Application.Selection;
						if (selection == null)
						{
							return false;
						}
						if (selection.ShapeRange == null)
						{
							return false;
						}
						// Example: two shapes selected gives Count 2, so the menu hides even if
						// one of them is the map.
						if (selection.ShapeRange.Count != 1)
						{
							return false;
						}
						// The menu is shown only for a single shape with this exact name and
						// non-empty alternative text; all other cases return false.
						if (selection.ShapeRange.Name != "POWER_USER_DATA_MAP")
						{
							return false;
						}
						if (selection.ShapeRange.AlternativeText == "")
						{
							return false;
						}
						return true;
					}
					catch (Exception e2)
					{
						LogHelper.Error(e2);
						return false;
					}
				};
				((Menu)menu).GetImage = () => "SelectionPane.png";
				ContextMenuMenu navigationItem = menu;
				return InitializeProperties(navigationItem);
			}
		}

		protected ContextMenuButton MapsSelectShapesColorLegend
		{
			get
			{
				ContextMenuButton button = new ContextMenuButton();
				((Button)button).Id = "CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_COLOR_LEGEND";
				((Button)button).GetLabel = () => Translations.COLOR_LEGEND;
				((Button)button).OnAction = "OnButtonClicked";
				// Visible only while MapHelper reports a colour legend. This is the same pattern
				// the plain legend button uses with HasLegend.
				button.GetVisible = delegate
				{
					try
					{
						MapHelper instance2 = MapHelper.Instance;
						return instance2.HasColorLegend();
					}
					catch (Exception e2)
					{
						LogHelper.Error(e2);
						return false;
					}
				};
				((ControlBase)button).ExecuteAction = delegate
				{
					try
					{
						// Without a valid license the click only logs a warning and selects
						// nothing. Errors are logged and swallowed so the menu callback never
						// throws.
						LicenseManager instance = LicenseManager.Instance;
						if (instance.IsValidLicense)
						{
							MapHelper.Instance.SelectColorLegend();
						}
						else
						{
							LogHelper.Warning("This feature is only available in Premium version");
						}
					}
					catch (Exception e2)
					{
						LogHelper.Error(e2);
					}
				};
				ContextMenuButton navigationItem = button;
				return InitializeProperties(navigationItem);
			}
		}

		protected ContextMenuButton MapsSelectShapesLegend
		{
			get
			{
				ContextMenuButton button = new ContextMenuButton();
				((Button)button).Id = "CONTEXT_MENU_BTN_MAP_SELECT_SHAPES_LEGEND";
				((Button)button).GetLabel = () => Translations.LEGEND;
				((Button)button).OnAction = "OnButtonClicked";
				// Hidden whenever MapHelper reports no legend or the check throws.
				button.GetVisible = delegate
				{
					try
					{
						MapHelper instance2 = MapHelper.Instance;
						return instance2.HasLegend();
					}
					catch (Exception e2)
					{
						LogHelper.Error(e2);
						return false;
					}
				};
				((ControlBase)button).ExecuteAction = delegate
				{
					try
					{
						// Same license gate as the colour legend: the legend is selected only when
						// IsValidLicense is true.
						LicenseManager instance = LicenseManager.Instance;
						if (instance.IsValidLicense)
						{
							MapHelper.Instance.SelectLegend();
						}
						else
						{
							LogHelper.Warning("This feature is only available in Premium version");
						}
					}
					catch (Exception e2)
					{
						LogHelper.Error(e2);
					}
				};
				ContextMenuButton navigationItem = button;
				return InitializeProperties(navigationItem);
			}
		}

		protected ContextMenuButton RefreshMaps
		{
			get
			{
				ContextMenuButton button = new ContextMenuButton();
				((Button)button).Id = "CONTEXT_MENU_BTN_REFRESH_MAPS";
				((Button)button).GetLabel = () => Translations.EDIT_MAP_DATA;
				// Shares the IsMap visibility test with EditMap, so both buttons appear or hide
				// together.
				button.GetVisible = delegate
				{
					try
					{
						return ContextualShapesManager.Instance.IsMap();
					}
					catch (Exception e2)
					{
						LogHelper.Error(e2);
						return false;
					}
				};
				((Button)button).GetImage = () => "Edit_map_data.png";
				((Button)button).OnAction = "OnButtonClicked";
				ContextMenuButton navigationItem = button;
				return InitializeProperties(navigationItem);
			}
		}

		protected ContextMenuButton EditMap
		{
			get
			{
				// The image getter is taken from the ribbon control "btnInsertMaps" when this
				// property runs, so the button shows the same icon as that control.
				ContextMenuButton button = new ContextMenuButton();
				((Button)button).Id = "CONTEXT_MENU_BTN_EDIT_MAP";
				((Button)button).GetLabel = () => Translations.EDIT_MAP_DESIGN;
				button.GetVisible = delegate
				{
					try
					{
						return ContextualShapesManager.Instance.IsMap();
					}
					catch (Exception e2)
					{
						LogHelper.Error(e2);
						return false;
					}
				};
				((Button)button).GetImage = CustomUiConstants.GetCustomUiControl<ISupportGetImage>("btnInsertMaps").GetImage;
				((Button)button).OnAction = "OnButtonClicked";
				((ControlBase)button).ExecuteAction = delegate
				{
					try
					{
						// A failure while editing the design is logged and not rethrown, leaving
						// Word's menu handling unaffected.
						ActionsWord.EditMapDesign();
					}
					catch (Exception e2)
					{
						LogHelper.Error(e2);
					}
				};
				ContextMenuButton navigationItem = button;
				return InitializeProperties(navigationItem);
			}
		}

		protected override ContextMenuGallery GroupUpdateIconStyle => GetUpdateIconStyle("CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE", ContextualShapesManager.Instance.HasShapeIcon);

		/// <summary>
		/// Targets Word's built-in freeform shape menu; its icon-style gallery is added separately
		/// in InitializeContextMenusFreeForm.
		/// </summary>
		protected ContextMenuObject ContextMenuFreeForm
		{
			get
			{
				ContextMenuObject navigationItem = new ContextMenuObject();
				navigationItem.Id = "ContextMenuShapeFreeform";
				navigationItem.IsIdMso = true;
				ContextMenuObject navigationItem2 = navigationItem;
				return InitializeProperties(navigationItem2);
			}
		}

		protected override ContextMenuGallery FreeFormUpdateIconStyle => GetUpdateIconStyle("CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE", ContextualShapesManager.Instance.HasShapeIcon);
	}
}
