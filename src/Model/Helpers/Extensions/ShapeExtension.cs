/*
 * Extension helpers for Word shapes that test for text, fill, line and grouping, store a key/value
 * pair in the alternative text, and strip visual effects. Most tests catch COM exceptions and
 * return false, so callers can probe properties that a given shape type lacks. The
 * alternative-text helpers serialize a PuKeyValue into AlternativeText. GetAlternativeTextValue
 * first checks the key with HasAlternativeTextKey and then reads the value.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PowerUser.Model;
using PuCommon.Model.Helpers;
using System;

namespace CalreNix.Model.Helpers.Extensions
{
    internal static class ShapeExtension
    {
        /// <summary>
        /// Reading TextFrame.TextRange throws on shapes without a text frame. The exception is
        /// logged and gives false.
        /// </summary>
        internal static bool HasText(this Shape shape)
        {
            try
            {
                if (!string.IsNullOrEmpty(shape.TextFrame.TextRange.Text)) return true;
                return false;
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                return false;
            }
        }

        internal static bool HasFill(this Shape shape)
        {
            try
            {
                return shape.Fill.Visible == MsoTriState.msoTrue;
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                return false;
            }
        }

        /// <summary>
        /// This has the same logic as HasText. It returns true only when the frame holds non-empty
        /// text, so an empty text frame gives false.
        /// </summary>
        internal static bool HasTextFrame(this Shape shape)
        {
            try
            {
                return !string.IsNullOrEmpty(shape.TextFrame.TextRange.Text);
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                return false;
            }
        }

        internal static bool HasFill(this ShapeRange shapeRange)
        {
            try
            {
                return shapeRange.Fill.Visible == MsoTriState.msoTrue;
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Unlike the other tests, this one returns false without logging the exception.
        /// </summary>
        internal static bool HasLine(this Shape shape)
        {
            try
            {
                return shape.Line.Visible == MsoTriState.msoTrue;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// There is no try/catch here, so any exception from reading Type reaches the caller.
        /// </summary>
        internal static bool IsGroup(this Shape shape)
        {
            return shape.Type == MsoShapeType.msoGroup;
        }

        internal static bool IsGroup(this ShapeRange shapeRange)
        {
            return shapeRange.Type == MsoShapeType.msoGroup;
        }

        /// <summary>
        /// Any alternative text that does not deserialize as a PuKeyValue gives false, either
        /// through a null result or through a logged exception. Plain user-written descriptions
        /// therefore never match a key.
        /// </summary>
        public static bool HasAlternativeTextKey(this Shape shape, string key)
        {
            try
            {
                if (string.IsNullOrEmpty(shape.AlternativeText))
                {
                    return false;
                }

                var keyValue = shape.AlternativeText.Deserialize<PuKeyValue>();
                if (keyValue == null)
                {
                    return false;
                }

                return keyValue.Key == key;
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                return false;
            }
        }

        /// <summary>
        /// This replaces the whole alternative text, so any previous description or key is lost.
        /// </summary>
        public static void SetAlternativeTextKeyValue(this Shape shape, string key, string value)
        {
            try
            {
                shape.AlternativeText = new PuKeyValue(key, value).Serialize();
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// This deserializes twice, once inside HasAlternativeTextKey and once here. It returns
        /// string.Empty both when the key is absent and on error, so callers cannot tell those
        /// cases apart.
        /// </summary>
        public static string GetAlternativeTextValue(this Shape shape, string key)
        {
            try
            {
                if (!shape.HasAlternativeTextKey(key))
                {
                    return string.Empty;
                }

                var keyValue = shape.AlternativeText.Deserialize<PuKeyValue>();
                return keyValue.Value;
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                return string.Empty;
            }
        }

        /// <summary>
        /// Only the bevel step is guarded. An exception in any later assignment stops the remaining
        /// resets and reaches the caller.
        /// </summary>
        internal static void RemoveShapeEffects(this Shape shape)
        {
            shape.TryRemoveBevel();
            shape.Glow.Radius = 0;
            shape.Reflection.Type = MsoReflectionType.msoReflectionTypeNone;
            shape.SoftEdge.Type = MsoSoftEdgeType.msoSoftEdgeTypeNone;
            shape.Shadow.Visible = MsoTriState.msoFalse;
            shape.ThreeD.Visible = MsoTriState.msoFalse;
            // The text-frame effects are reset only when the frame holds text, because
            // HasTextFrame is false for empty frames.
            if (shape.HasTextFrame())
            {
                shape.TextFrame.ThreeD.Z = 0;
                shape.TextFrame.WarpFormat = MsoWarpFormat.msoWarpFormat1;
                shape.TextFrame.TextRange.Font.Reflection.Type = MsoReflectionType.msoReflectionTypeNone;
                shape.TextFrame.TextRange.Font.Glow.Radius = 0;
                shape.TextFrame.TextRange.Font.Glow.Transparency = 0;
                shape.TextFrame.TextRange.Font.Shadow = 0;
            }
        }

        /// <summary>
        /// Each bevel is written only when it is not already msoBevelNone. One failure skips the
        /// remaining bevel resets, and the error is logged.
        /// </summary>
        private static void TryRemoveBevel(this Shape shape)
        {
            try
            {
                if (shape.ThreeD.BevelBottomType != MsoBevelType.msoBevelNone)
                {
                    shape.ThreeD.BevelBottomType = MsoBevelType.msoBevelNone;
                }
                if (shape.ThreeD.BevelTopType != MsoBevelType.msoBevelNone)
                {
                    shape.ThreeD.BevelTopType = MsoBevelType.msoBevelNone;
                }
                if (shape.HasTextFrame())
                {
                    if (shape.TextFrame.ThreeD.BevelTopType != MsoBevelType.msoBevelNone)
                    {
                        shape.TextFrame.ThreeD.BevelTopType = MsoBevelType.msoBevelNone;
                    }
                    if (shape.TextFrame.ThreeD.BevelBottomType != MsoBevelType.msoBevelNone)
                    {
                        shape.TextFrame.ThreeD.BevelBottomType = MsoBevelType.msoBevelNone;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }
    }
}
