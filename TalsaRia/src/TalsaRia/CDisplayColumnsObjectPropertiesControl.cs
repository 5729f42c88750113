/*
 * Lets the user edit a columns display object's text, border and value name through two child
 * property controls and a combo box. SetDisplayObject has to run first: it binds ParentObject and
 * Columns and loads the current settings into the controls. After that, every edit from the
 * children or the combo box goes through the same steps. The single registered listener is told a
 * change is coming, ParentObject.PropertiesChanged is called, and then the listener is told the
 * change happened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelviMexUtilities;

namespace TalsaRia
{
    public partial class CDisplayColumnsObjectPropertiesControl : UserControl,InterfaceDisplayObjectProperties
    {
        //Stash a reference to the item
        CColumns Columns;
        CDisplayColumnsObject ParentObject;
        InterfaceDisplayObjectPropertiesUpdated _PropertiesUpdated;


        public CDisplayColumnsObjectPropertiesControl()
            : base()
        {
            //Initialize form controls
            InitializeComponent();
        }
        /// <summary>
        /// Accepts only a CDisplayColumnsObject. For any other type it clears Columns and returns
        /// false, but ParentObject keeps whatever it held before.
        /// </summary>
        public bool SetDisplayObject(CDisplayObject DisplayObject)
        {
            if (DisplayObject is CDisplayColumnsObject)
            {
                ParentObject = DisplayObject as CDisplayColumnsObject;
                Columns= ParentObject.FormObject as CColumns;
                
                //Initialize the controls to the properties
                this.field_controls.SetProperties(Columns.Font, Columns.Font.ForeColor, new CHorizontalJustification(Columns.ParentForm), new CVerticalJustification(Columns.ParentForm));
                this.border_controls.SetProperties(Columns.Region.BorderStyle.BorderSides, Columns.Region.BorderStyle.TopBottom, Columns.Region.BorderStyle.LineStyle, Columns.Region.BorderStyle.RoundRadius, Columns.Region.BorderStyle.FillColor, Columns.Region.BorderStyle.RoundBorderSide);
                
                
                CValueServer vs = ParentObject.ParentForm.ValueServer;
                valuename_comboBox.Items.Clear();
                // The handler is detached while the list is refilled and the stored name is
                // selected. Otherwise loading would look like a user edit and fire the change
                // notifications. Removing a new delegate works because delegates with the same
                // target and method compare equal.
                valuename_comboBox.SelectedIndexChanged -= new System.EventHandler(valuename_comboBox_SelectedIndexChanged);
                foreach (string ValueName in vs.TextValueNames())
                {
                    valuename_comboBox.Items.Add(ValueName);
                }

                valuename_comboBox.SelectedItem = (ParentObject.FormObject as CColumns).ValueName;
                valuename_comboBox.SelectedIndexChanged += new System.EventHandler(valuename_comboBox_SelectedIndexChanged);
                return true;
            }
            else
            {
                Columns = null;
                return false;
            }
        }

        private void valuename_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The listener hears "will change" before the value is written, and "changed" only
            // after the display object has processed it.
            if (_PropertiesUpdated != null)
                _PropertiesUpdated.PropertiesWillChange();
            (ParentObject.FormObject as CColumns).ValueName = valuename_comboBox.SelectedItem as string;
            bool somethingchanged = ParentObject.PropertiesChanged();
            if (_PropertiesUpdated != null)
                _PropertiesUpdated.PropertiesChanged();
        }

        /// <summary>
        /// Only one listener is kept, so a later call replaces the earlier one.
        /// </summary>
        public void AddPropertiesUpdated(InterfaceDisplayObjectPropertiesUpdated PropertiesUpdatedInterface)
        {
            _PropertiesUpdated = PropertiesUpdatedInterface;
        }

        /// <summary>
        /// The text and border controls' PropertiesChanged events both arrive here.
        /// </summary>
        private void PropertiesChanged()
        {
            ParentObject.PropertiesChanged();
            if(_PropertiesUpdated!=null)
                _PropertiesUpdated.PropertiesChanged();
        }

        private void PropertiesWillChange()
        {
            if (_PropertiesUpdated != null)
                _PropertiesUpdated.PropertiesWillChange();
        }

        private void border_controls_PropertiesWillChange()
        {
            if (_PropertiesUpdated != null)
                _PropertiesUpdated.PropertiesWillChange();
        }


    }
}
