/*
 * Singleton part of ContextualShapesManager that answers selection questions used by contextual
 * UI: whether the selection is a data map, and whether it contains shape icons. The map check
 * relies on HasOneGroupShape, and the icon check on ShapeIconsManager's selection lookup.
 */
using CalreNix.Model.Library.Icons;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model.Managers
{
    internal partial class ContextualShapesManager
    {
        #region Fields
        private static readonly object Lock = new object();
        private static volatile ContextualShapesManager _instance;
        #endregion
        #region Constructors
        private ContextualShapesManager() { }
        #endregion
        #region Properties
        public static ContextualShapesManager Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                lock (Lock)
                {
                    if (_instance == null)
                    {
                        _instance = new ContextualShapesManager();
                    }
                }
                return _instance;
            }
        }
        #endregion
        internal bool IsMap()
        {
            // With anything other than exactly one group shape, the selection is not treated as a
            // map.
            if (!HasOneGroupShape(out Word.Shape groupShape))
            {
                return false;
            }

            // A map is recognised only by its group name, compared exactly and case-sensitively,
            // so renaming the group makes it no longer count as a map.
            return groupShape.Name == "POWER_USER_DATA_MAP";
        }

        internal bool HasShapeIcon()
        {
            var shapeIcons = ShapeIconsManager.Instance.GetSelectedShapeIcons();

            // True when at least one selected shape is recognised as a shape icon.
            return shapeIcons.Count > 0;
        }
    }
}
