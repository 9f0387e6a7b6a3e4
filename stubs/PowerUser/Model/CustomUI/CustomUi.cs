// Replacement for the maker's shared Office library: the root of the custom UI XML.
using System;
using System.Collections.Generic;
using PowerUser.Model.CustomUI.Interfaces;

namespace PowerUser.Model.CustomUI
{
    public class CustomUi
    {
        public List<IControlContainer> Children { get; } = new List<IControlContainer>();

        public void AddChildren(IControlContainer child)
        {
            Children.Add(child);
        }

        /// <summary>
        /// The customUI document (2009/07 namespace, onLoad="OnRibbonLoad").
        /// </summary>
        public string ToXml()
        {
            throw new NotImplementedException();
        }
    }
}
