// Replacement for the maker's shared Office library: the ribbon callback object.
using System;
using System.Drawing;
using Microsoft.Office.Core;

namespace PowerUser.Model.CustomUI
{
    /// <summary>
    /// Gives Office the customUI XML and answers the callbacks that the XML names.
    /// </summary>
    public class PuRibbon : IRibbonExtensibility
    {
        public string GetCustomUI(string RibbonID)
        {
            throw new NotImplementedException();
        }

        public void OnRibbonLoad(IRibbonUI ribbonUi)
        {
            throw new NotImplementedException();
        }

        public void OnButtonClicked(IRibbonControl control)
        {
            throw new NotImplementedException();
        }

        public void OnToggleButtonClicked(IRibbonControl control, bool isPressed)
        {
            throw new NotImplementedException();
        }

        public void OnGalleryButtonClicked(IRibbonControl control, string selectedId, int selectedIndex)
        {
            throw new NotImplementedException();
        }

        public string GetLabel(IRibbonControl control)
        {
            throw new NotImplementedException();
        }

        public string GetScreentip(IRibbonControl control)
        {
            throw new NotImplementedException();
        }

        public string GetSupertip(IRibbonControl control)
        {
            throw new NotImplementedException();
        }

        public Bitmap GetImage(IRibbonControl control)
        {
            throw new NotImplementedException();
        }

        public bool GetVisible(IRibbonControl control)
        {
            throw new NotImplementedException();
        }

        public bool GetEnabled(IRibbonControl control)
        {
            throw new NotImplementedException();
        }

        public RibbonControlSize GetSize(IRibbonControl control)
        {
            throw new NotImplementedException();
        }

        public bool GetPressed(IRibbonControl control)
        {
            throw new NotImplementedException();
        }
    }
}
