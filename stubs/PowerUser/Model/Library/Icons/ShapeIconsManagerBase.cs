// Replacement for the maker's shared Office library: icon styles of shapes.
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;
using PowerUser.Model.Enums;

namespace PowerUser.Model.Library.Icons
{
    /// <summary>
    /// Restyles the selected icon shapes; each host supplies the shape operations.
    /// </summary>
    public abstract class ShapeIconsManagerBase
    {
        protected abstract OfficeShape CreateOfficeShape(MsoAutoShapeType msoAutoShapeType, float left, float top, float width, float height);
        protected abstract void UnSelectShapes();
        protected abstract OfficeShape GroupShapes(List<OfficeShape> shapesToGroup);
        protected abstract OfficeShape GroupShapes(params OfficeShape[] shapes);
        protected abstract List<OfficeShape> UnGroupShape(OfficeShape shape);
        protected abstract OfficeShape GetShape(int shapeId);
        public abstract List<OfficeShape> GetSelectedShapes();

        public void UpdateStyle(ShapeIconStyle shapeIconStyle)
        {
            throw new NotImplementedException();
        }

        public List<OfficeShape> GetSelectedShapeIcons()
        {
            throw new NotImplementedException();
        }
    }
}
