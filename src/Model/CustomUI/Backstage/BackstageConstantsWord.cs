using System;
using PowerUser.Model.CustomUI.Artefacts.Backstage;

namespace CalreNix.Model.CustomUI.Backstage
{
    /// <summary>
    /// Word's backstage entries.
    /// </summary>
    internal class BackstageConstantsWord : BackstageConstants
    {
        protected override void InitializeDicts()
        {
            throw new NotImplementedException();
        }
    }
}
