/*
 * Stores the target-folder step's choices: the output path, whether files go there instead of
 * beside their source, and whether folder structure is kept. ucTargetFolderStep reads them when
 * shown and saves them on each step change.
 */
using System;
using System.ComponentModel;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Components.Steps
{
    public class TargetFolderSettings : BaseSettings<TargetFolderSettings>
    {
        public TargetFolderSettings()
            : base("")
        {
        }

        [DefaultValue("")]        
        public String TargetFolder
        {
            get;set;            
        }

        [DefaultValue(false)]        
        public Boolean SaveInTarget
        {
            get; set;
        }

        [DefaultValue(true)]
        public Boolean KeepTheFolderStructure
        {
            get; set;
        }
    }
}
