/*
 * Shows an OCR settings object in a property grid, listing only its public instance properties
 * marked Browsable(true), through a custom property collection with localized names, descriptions
 * and categories. The constructor lays out the form, sets a localized title and calls
 * InitPropertyCollection. InitPropertyCollection stores the settings object and builds the
 * collection. SelectLanguage later reuses that stored object and collection to relabel the
 * existing items in place, then re-assigns the grid's selected object. SelectLanguage therefore
 * depends on the constructor having run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PropertyGridUtil;
using System.Reflection;
using ZendeRen;


namespace PluginOCR
{
    public class OCRSettingsDialog : Form
    {
        #region Constructor, Dispose
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when called from Dispose(), not from a
            // finalizer; InitializeComponent here never creates a container, so components stays
            // null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Built once per dialog by InitPropertyCollection and relabelled in place by
        /// SelectLanguage, which looks its items up by property name.
        /// </summary>
        private PropertyGridUtil.MyPropertyCollection _collection;
        /// <summary>
        /// The settings object being edited; each item in _collection is built with it as its
        /// owner.
        /// </summary>
        private OCR.OCRSettings _settings;
        private PropertyGrid propertyGrid1;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(265, 361);
            this.propertyGrid1.TabIndex = 1;
            // 
            // OCRSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 361);
            this.Controls.Add(this.propertyGrid1);
            this.Name = "OCRSettingsDialog";
            this.Text = "OCRSettingsDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OCRSettingsDialog_FormClosing);
            this.ResumeLayout(false);

        }

        public OCRSettingsDialog(OCR.OCRSettings settings)
        {
            InitializeComponent();
            this.Text = LocalizationManager.GetString("OCRSettings_DialogName");
            InitPropertyCollection(settings);
        }
        public void SelectLanguage(string lang)
        {
            this.Text = LocalizationManager.GetString("OCRSettings_DialogName");
            // Walks the same property set with the same filters as InitPropertyCollection, so each
            // item built there is found again by name.
            PropertyInfo[] props = _settings.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var property in props)
            {
                var attrs = property.GetCustomAttributes(typeof(BrowsableAttribute), true);
                // Properties with no Category attribute use the key suffix "Default", giving the
                // resource key "OCRSettings_Cathegory_Default".
                string category = "Default";
                var attr = property.GetCustomAttributes(typeof(CategoryAttribute), true);
                if(attr != null && attr.Length > 0)
                {
                    category = (attr[0] as CategoryAttribute).Category;
                }
                if (attrs.Length > 0 && (attrs[0] as BrowsableAttribute).Browsable)
                {
                    // Items the collection does not return for a name are skipped.
                    var item = _collection[property.Name];
                    if (item != null)
                    {
                        item.Category = LocalizationManager.GetString("OCRSettings_Cathegory_" + category);
                        item.Description = LocalizationManager.GetString("OCRSettings_" + property.Name + "_desc");
                        item.DisplayName = LocalizationManager.GetString("OCRSettings_" + property.Name);
                    }
                }
            }
            // Re-assigning the selected object makes the grid rebuild its rows with the new
            // labels.
            propertyGrid1.SelectedObject = _collection;
        }
        private void InitPropertyCollection(OCR.OCRSettings settings)
        {
            _settings = settings;
            _collection = new PropertyGridUtil.MyPropertyCollection();
            PropertyInfo[] props = settings.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            foreach (var property in props)
            {
                var attrs = property.GetCustomAttributes(typeof(BrowsableAttribute), true);
                string category = "Default";
                var attr = property.GetCustomAttributes(typeof(CategoryAttribute), true);
                if (attr != null && attr.Length > 0)
                {
                    category = (attr[0] as CategoryAttribute).Category;
                }
                // A property without a Browsable attribute counts as hidden, so each setting must
                // be marked Browsable(true) explicitly to appear.
                if (attrs.Length > 0 && (attrs[0] as BrowsableAttribute).Browsable)
                {
                    var name = property.Name;
                    // Resource keys derive from the property name: a property TextFormat uses
                    // "OCRSettings_TextFormat" for its label and "OCRSettings_TextFormat_desc" for
                    // its description.
                    var dispName = LocalizationManager.GetString("OCRSettings_" + name);
                    var desc = LocalizationManager.GetString("OCRSettings_" + name + "_desc");
                    var cat = LocalizationManager.GetString("OCRSettings_Cathegory_" + category);
                    // The current value is read once here, as the item's initial value.
                    var val = property.GetValue(settings, null);
                    _collection.Add(new MyPropertyItem(settings, property, name, dispName, desc, false, val, cat, null, null, new Attribute[0]));    
                }
            }
            propertyGrid1.SelectedObject = _collection;
        }
        #endregion

        private void OCRSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
