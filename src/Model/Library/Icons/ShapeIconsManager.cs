/*
 * Word-specific shape icon manager: a singleton subclass of ShapeIconsManagerBase in which every
 * override is a one-line call to DocumentManager.Instance. The base class drives the icon logic,
 * while creating, grouping, ungrouping, finding and selecting shapes in the Word document is left
 * to DocumentManager. Adding a shape operation here means adding the matching DocumentManager
 * method.
 */
using System.Collections.Generic;
using PowerUser.Model;
using PowerUser.Model.Enums;
using PowerUser.Model.Library.Icons;
using CalreNix.Model.Managers;
using Office = Microsoft.Office.Core;

namespace CalreNix.Model.Library.Icons
{
    internal class ShapeIconsManager : ShapeIconsManagerBase
    {
        #region Fields
        private static readonly object Lock = new object();
        private static volatile ShapeIconsManager _instance;
        #endregion
        #region Constructors
        /// <summary>
        /// The private constructor makes Instance the only way to obtain the manager.
        /// </summary>
        private ShapeIconsManager() { }
        #endregion
        #region Properties
        public static ShapeIconsManager Instance
        {
            get
            {
                // Same double-checked locking as the other singletons: a lock-free read once the
                // instance exists, and a second null check inside the lock.
                if (_instance != null)
                {
                    return _instance;
                }

                lock (Lock)
                {
                    if (_instance == null)
                    {
                        _instance = new ShapeIconsManager();
                    }
                }
                return _instance;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Position and size are passed to DocumentManager unchanged; this class does no unit
        /// conversion.
        /// </summary>
        protected override OfficeShape CreateOfficeShape(Office.MsoAutoShapeType msoAutoShapeType, float left, float top, float width, float height)
        {
            return DocumentManager.Instance.CreateOfficeShape(msoAutoShapeType, left, top, width, height);
        }

        protected override void UnSelectShapes()
        {
            DocumentManager.Instance.UnSelectShapes();
        }

        protected override OfficeShape GroupShapes(List<OfficeShape> shapesToGroup)
        {
            return DocumentManager.Instance.GroupShapes(shapesToGroup);
        }

        /// <summary>
        /// The params overload lets the base class group shapes without building a list first; both
        /// overloads go to DocumentManager.
        /// </summary>
        protected override OfficeShape GroupShapes(params OfficeShape[] shapes)
        {
            return DocumentManager.Instance.GroupShapes(shapes);
        }

        protected override List<OfficeShape> UnGroupShape(OfficeShape shape)
        {
            return DocumentManager.Instance.UnGroupShape(shape);
        }

        protected override OfficeShape GetShape(int shapeId)
        {
            return DocumentManager.Instance.GetShape(shapeId);
        }

        public override List<OfficeShape> GetSelectedShapes()
        {
            return DocumentManager.Instance.GetSelectedShapes();
        }
        #endregion
    }
}
