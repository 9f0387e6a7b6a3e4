using System;
using System.Collections.Generic;
using Microsoft.Office.Core;
using PowerUser.Model;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model.Managers
{
    /// <summary>
    /// Shape operations and mail on the active Word document.
    /// </summary>
    internal class DocumentManager
    {
        private DocumentManager()
        {
        }

        internal static DocumentManager Instance { get; } = new DocumentManager();

        internal void SendAsAttachment()
        {
            throw new NotImplementedException();
        }

        internal OfficeShape CreateOfficeShape(MsoAutoShapeType msoAutoShapeType, float left, float top, float width, float height)
        {
            throw new NotImplementedException();
        }

        internal void UnSelectShapes()
        {
            throw new NotImplementedException();
        }

        internal OfficeShape GroupShapes(List<OfficeShape> shapesToGroup)
        {
            throw new NotImplementedException();
        }

        internal OfficeShape GroupShapes(params OfficeShape[] shapes)
        {
            throw new NotImplementedException();
        }

        internal List<OfficeShape> UnGroupShape(OfficeShape shape)
        {
            throw new NotImplementedException();
        }

        internal OfficeShape GetShape(int shapeId)
        {
            throw new NotImplementedException();
        }

        internal List<OfficeShape> GetSelectedShapes()
        {
            throw new NotImplementedException();
        }

        internal Word.Shape AddShape(MsoAutoShapeType msoAutoShapeType, float left, float top, float width, float height)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Width or height -1 keeps the picture's natural size.
        /// </summary>
        internal Word.Shape AddPicture(string fileName, MsoTriState linkToFile, MsoTriState saveWithDocument, float left, float top, float width, float height)
        {
            throw new NotImplementedException();
        }
    }
}
