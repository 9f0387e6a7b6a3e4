// Replacement for the maker's shared Office library: icon styles of shapes.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using PowerUser.Model.Enums;
using PowerUser.Model.Helpers;
using PuCommon.Model.Helpers;

namespace PowerUser.Model.Library.Icons
{
    /// <summary>
    /// Restyles the selected icon shapes; each host supplies the shape operations. An icon carries
    /// PuKeyValue(ICON_KEY, style) in its alternative text. Style 1 is the plain icon; styles 2 to 7 group it
    /// over a background (BACKGROUND) in the current colour: circle, square, rounded square, each filled then
    /// outlined; the group carries the key.
    /// </summary>
    public abstract class ShapeIconsManagerBase
    {
        public const string ICON_KEY = "POWER_USER_SHAPE_ICON";
        public const string STYLE_PREFIX = "POWER_USER_SHAPE_ICON_STYLE_";
        public const string BACKGROUND = "POWER_USER_SHAPE_ICON_BACKGROUND";
        private static readonly MsoAutoShapeType[] Backgrounds =
            { MsoAutoShapeType.msoShapeOval, MsoAutoShapeType.msoShapeRectangle, MsoAutoShapeType.msoShapeRoundedRectangle };

        protected abstract OfficeShape CreateOfficeShape(MsoAutoShapeType msoAutoShapeType, float left, float top, float width, float height);
        protected abstract void UnSelectShapes();
        protected abstract OfficeShape GroupShapes(List<OfficeShape> shapesToGroup);
        protected abstract OfficeShape GroupShapes(params OfficeShape[] shapes);
        protected abstract List<OfficeShape> UnGroupShape(OfficeShape shape);
        protected abstract OfficeShape GetShape(int shapeId);
        public abstract List<OfficeShape> GetSelectedShapes();

        /// <summary>
        /// Restyles each selected icon (a styled one loses its old background first); the results stay selected.
        /// </summary>
        public void UpdateStyle(ShapeIconStyle shapeIconStyle)
        {
            var icons = GetSelectedShapeIcons();
            UnSelectShapes();
            foreach (var icon in icons.Select(i => UpdateStyle(i, shapeIconStyle)).ToList())
                icon.Select(false);
        }

        /// <summary>
        /// The selected shapes and groups whose alternative text carries the icon key.
        /// </summary>
        public List<OfficeShape> GetSelectedShapeIcons()
        {
            return GetSelectedShapes().Where(s => s.AlternativeText.Deserialize<PuKeyValue>()?.Key == ICON_KEY).ToList();
        }

        private OfficeShape UpdateStyle(OfficeShape icon, ShapeIconStyle shapeIconStyle)
        {
            if (icon.GroupItems.Any(s => s.Name == BACKGROUND))
            {
                var items = UnGroupShape(icon);
                items.Where(s => s.Name == BACKGROUND).ToList().ForEach(s => s.Delete());
                icon = items.First(s => s.Name != BACKGROUND);
            }
            var style = (int)shapeIconStyle + 1;
            var keyValue = new PuKeyValue(ICON_KEY, STYLE_PREFIX + style).Serialize();
            icon.AlternativeText = keyValue;
            if (shapeIconStyle == ShapeIconStyle.Style1)
                return icon;

            var size = Math.Max(icon.Width, icon.Height) * 1.5f;
            var background = CreateOfficeShape(Backgrounds[(style - 2) / 2], icon.Left + (icon.Width - size) / 2, icon.Top + (icon.Height - size) / 2, size, size);
            background.Name = BACKGROUND;
            var color = OfficeGlobals.Instance.ColorHelper.CurrentColor;
            var isFilled = style % 2 == 0;
            background.FillColor = isFilled ? color : null;
            background.LineColor = isFilled ? null : color;
            background.SendToBack();
            var group = GroupShapes(background, icon);
            group.AlternativeText = keyValue;
            return group;
        }
    }
}
