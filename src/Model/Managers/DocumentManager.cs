/*
 * Singleton that works on Word's active document and selection through OfficeShape. It creates,
 * fetches, groups and ungroups shapes, clears the selection and starts a mail. New shapes go into
 * the active document's Shapes collection and are wrapped in WordShape. Grouping and the
 * selected-shape query go through Application.Selection, so they share selection state with Word
 * and the user. ActiveDocument is read again on each call, so every call acts on whichever
 * document is active at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using PowerUser.Model;
using CalreNix.Model.Helpers;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model.Managers
{
    /// <summary>
    /// Shape operations and mail on the active Word document.
    /// </summary>
    internal class DocumentManager
    {
        #region Fields
        private static readonly object Lock = new object();
        private static volatile DocumentManager _instance;
        #endregion
        #region Constructors
        private DocumentManager()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// _instance is volatile so the unlocked first check sees a fully built object; the second
        /// check under the lock stops two threads from each creating one.
        /// </summary>
        internal static DocumentManager Instance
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
                        _instance = new DocumentManager();
                    }
                }
                return _instance;
            }
        }

        private static Word.Document ActiveDocument => ConstantsWord.Instance.Application.ActiveDocument;
        #endregion

        #region Methods
        /// <summary>
        /// Word opens a new mail with the active document attached.
        /// </summary>
        internal void SendAsAttachment()
        {
            ActiveDocument.SendMail();
        }

        internal OfficeShape CreateOfficeShape(MsoAutoShapeType msoAutoShapeType, float left, float top, float width, float height)
        {
            // Callers that need the raw Word.Shape use AddShape instead, which skips the wrapper.
            return new WordShape(AddShape(msoAutoShapeType, left, top, width, height));
        }

        internal void UnSelectShapes()
        {
            // Collapsing the selection to an insertion point leaves no shape selected.
            ConstantsWord.Instance.Application.Selection.Collapse();
        }

        /// <summary>
        /// Groups through the selection, as Word groups what is selected; the group stays selected.
        /// </summary>
        internal OfficeShape GroupShapes(List<OfficeShape> shapesToGroup)
        {
            for (var i = 0; i < shapesToGroup.Count; i++)
            {
                // The first shape replaces the selection and each later one is added to it. For
                // example, three shapes give Select(true), Select(false), Select(false), so the
                // selection holds exactly those three.
                shapesToGroup[i].Select(i == 0);
            }
            // Group returns a ShapeRange holding the new group, and [1] is that group.
            return new WordShape(ConstantsWord.Instance.Application.Selection.ShapeRange.Group()[1]);
        }

        internal OfficeShape GroupShapes(params OfficeShape[] shapes)
        {
            return GroupShapes(shapes.ToList());
        }

        internal List<OfficeShape> UnGroupShape(OfficeShape shape)
        {
            // The cast throws if the shape is not a WordShape; each former member comes back in a
            // new wrapper.
            return ((WordShape)shape).Shape.Ungroup().Select(s => (OfficeShape)new WordShape(s)).ToList();
        }

        internal OfficeShape GetShape(int shapeId)
        {
            // Scans the document's floating shapes by Id; gives null when no shape has that Id.
            var shape = ActiveDocument.Shapes.Cast<Word.Shape>().FirstOrDefault(s => s.Id == shapeId);
            return shape == null ? null : new WordShape(shape);
        }

        internal List<OfficeShape> GetSelectedShapes()
        {
            // Each selected shape is wrapped anew, so the list compares by wrapper, not by Word
            // shape.
            return ConstantsWord.Instance.Application.Selection.ShapeRange.Cast<Word.Shape>().Select(s => (OfficeShape)new WordShape(s)).ToList();
        }

        internal Word.Shape AddShape(MsoAutoShapeType msoAutoShapeType, float left, float top, float width, float height)
        {
            // Left, top, width and height are in points, as Word's Shapes.AddShape takes them.
            return ActiveDocument.Shapes.AddShape(msoAutoShapeType, left, top, width, height);
        }

        /// <summary>
        /// Width or height -1 keeps the picture's natural size.
        /// </summary>
        internal Word.Shape AddPicture(string fileName, MsoTriState linkToFile, MsoTriState saveWithDocument, float left, float top, float width, float height)
        {
            return ActiveDocument.Shapes.AddPicture(fileName, linkToFile, saveWithDocument, left, top, width, height);
        }
        #endregion
    }
}
