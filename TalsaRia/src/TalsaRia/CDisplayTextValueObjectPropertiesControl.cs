/*
 * Edits a text-value display object through a tabbed panel. SetDisplayObject loads the object's
 * font, justification, border, rotation, chosen value name and label into the child controls. Each
 * later edit writes back into the CTextValue and calls the display object's PropertiesChanged.
 * Each edit is wrapped by PropertiesWillChange and PropertiesChanged calls on the listener set
 * through AddPropertiesUpdated, when one is set. SetDisplayObject has to run before any edit
 * handler fires, because the handlers use TextValue and TextValueObject without checking them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
using System.Drawing.Drawing2D;

namespace TalsaRia
{
    public partial class CDisplayTextValueObjectPropertiesControl : UserControl, InterfaceDisplayObjectProperties
    {
        private CTextValue TextValue;
        private CDisplayTextValueObject TextValueObject;
        private InterfaceDisplayObjectPropertiesUpdated PropertiesUpdatedInterface;

        public CDisplayTextValueObjectPropertiesControl()
        {
            InitializeComponent();
        }

        public bool SetDisplayObject(CDisplayObject DisplayObject)
        {
            if (DisplayObject is CDisplayTextValueObject)
            {
                TextValueObject = DisplayObject as CDisplayTextValueObject;
                // The control edits the CTextValue held in the display object's FormObject, not
                // the display object itself.
                TextValue = TextValueObject.FormObject as CTextValue;

                TextPropertiesControl.SetProperties(TextValue.Font, TextValue.Font.ForeColor, TextValue.HorizontalJustification, TextValue.VerticalJustification);
                BorderPropertiesControl.SetProperties(TextValue.Region.BorderStyle.BorderSides, TextValue.Region.BorderStyle.TopBottom, TextValue.Region.BorderStyle.LineStyle, TextValue.Region.BorderStyle.RoundRadius, TextValue.Region.BorderStyle.FillColor, TextValue.Region.BorderStyle.RoundBorderSide);
                RotationPropertiesControl.SetProperties(TextValue.Rotation);

                  CValueServer ValueServer = TextValueObject.ParentForm.ValueServer;

                ComboBoxSelectedTextValue.Items.Clear();
                // The handler is detached while the list is refilled and the current name is
                // selected, so loading does not count as a user edit or raise notifications; it is
                // attached again afterwards.
                ComboBoxSelectedTextValue.SelectedIndexChanged -= ComboBoxTextValueNames_SelectedIndexChanged;
                foreach (string TextValueName in ValueServer.TextValueNames())
                    ComboBoxSelectedTextValue.Items.Add(TextValueName);
                ComboBoxSelectedTextValue.SelectedItem = TextValue.TextValueName;
                ComboBoxSelectedTextValue.SelectedIndexChanged += ComboBoxTextValueNames_SelectedIndexChanged;

                // The same detach, set and reattach pattern keeps the label from being written
                // back trimmed and from raising notifications while it loads.
                TextBoxLabel.TextChanged -= TextBoxLabel_TextChanged;
                TextBoxLabel.Text = TextValue.Label;
                TextBoxLabel.TextChanged += TextBoxLabel_TextChanged;

                return true;
            }
            // For any other object type the text value is cleared, and false tells the caller that
            // this control does not handle the object.
            TextValue = null;
            return false;
        }

        void ComboBoxTextValueNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order is: the listener's will-change, then the write, then the display object's
            // PropertiesChanged, then the listener's PropertiesChanged. The other edit handlers
            // keep the same order.
            if (PropertiesUpdatedInterface != null)
                PropertiesUpdatedInterface.PropertiesWillChange();     

            TextValue.TextValueName = ComboBoxSelectedTextValue.SelectedItem as string;

            bool Rebuild = TextValueObject.PropertiesChanged();
            
            if (PropertiesUpdatedInterface != null)
                PropertiesUpdatedInterface.PropertiesChanged();
            
        }
 
        public void AddPropertiesUpdated(InterfaceDisplayObjectPropertiesUpdated PropertiesUpdatedInterface)
        {
            this.PropertiesUpdatedInterface = PropertiesUpdatedInterface;
        }

        /// <summary>
        /// The text, border and rotation child controls all send their PropertiesChanged events
        /// here. Their will-change events go to the two forwarding methods below.
        /// </summary>
        private void ValuePropertiesChanged()
        {
            TextValueObject.PropertiesChanged();
            if (PropertiesUpdatedInterface != null)
                PropertiesUpdatedInterface.PropertiesChanged();
        }

        /// <summary>
        /// Receives will-change from both the text and the rotation controls; the border control
        /// uses the identical method below.
        /// </summary>
        private void TextPropertiesWillChange()
        {
            if (PropertiesUpdatedInterface != null)
                PropertiesUpdatedInterface.PropertiesWillChange();
        }

        private void BorderPropertiesWillChange()
        {
            if (PropertiesUpdatedInterface != null)
                PropertiesUpdatedInterface.PropertiesWillChange();
        }

        private void TextBoxLabel_TextChanged(object sender, EventArgs e)
        {
            if (PropertiesUpdatedInterface != null)
                PropertiesUpdatedInterface.PropertiesWillChange();

            // The label is stored trimmed, so typing "  Total " stores "Total", while the text box
            // keeps the untrimmed text.
            TextValue.Label = TextBoxLabel.Text.Trim();
            TextValueObject.PropertiesChanged();
      
            if (PropertiesUpdatedInterface != null)
                PropertiesUpdatedInterface.PropertiesChanged();
        }

	}

}
