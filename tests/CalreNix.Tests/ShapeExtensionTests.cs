/*
 * Checks the shape extensions on real Word shapes. A key and value written into a shape's
 * alternative text can be read back, while another key, or plain description text, counts as no
 * key and yields an empty string. IsGroup must be false for a single shape and true both for a
 * grouped ShapeRange and for its shape.
 */
using CalreNix.Model.Helpers.Extensions;
using Microsoft.Office.Core;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Tests
{
    /// <summary>Jobs 7 and 9 rest on these: a shape keeps one key and value in its alternative text; a map is a group.</summary>
    public class ShapeExtensionTests : DataFolderTest
    {
        private const string Key = "POWER_USER_SHAPE_ICON";

        [Fact]
        public void TheAlternativeTextHoldsOneKeyAndPlainTextIsNoKey()
        {
            var shapes = new Word.Application().Documents.Add().Shapes;
            var shape = shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, 10, 10);
            Assert.False(shape.HasAlternativeTextKey(Key));

            shape.SetAlternativeTextKeyValue(Key, "POWER_USER_SHAPE_ICON_STYLE_1");
            Assert.True(shape.HasAlternativeTextKey(Key));
            Assert.Equal("POWER_USER_SHAPE_ICON_STYLE_1", shape.GetAlternativeTextValue(Key));
            // Asking for a different key finds nothing, and its value comes back as an empty
            // string rather than null.
            Assert.False(shape.HasAlternativeTextKey("POWER_USER_DATA_MAP"));
            Assert.Equal(string.Empty, shape.GetAlternativeTextValue("POWER_USER_DATA_MAP"));

            // Overwriting the alternative text with plain text removes the key.
            shape.AlternativeText = "A blue square";
            Assert.False(shape.HasAlternativeTextKey(Key));
            Assert.Equal(string.Empty, shape.GetAlternativeTextValue(Key));
        }

        /// <summary>A map is found as the one selected group shape (context menus, inserting a map).</summary>
        [Fact]
        public void AGroupIsToldFromAShape()
        {
            var word = new Word.Application();
            var shapes = word.Documents.Add().Shapes;
            var shape = shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, 10, 10);
            var other = shapes.AddShape(MsoAutoShapeType.msoShapeOval, 20, 0, 10, 10);
            Assert.False(shape.IsGroup());
            shape.Select();
            other.Select(false);
            var group = word.Selection.ShapeRange.Group();
            Assert.True(group.IsGroup());
            // Group returns a ShapeRange; IsGroup holds both for that range and for its single
            // shape.
            Assert.True(group[1].IsGroup());
        }
    }
}
