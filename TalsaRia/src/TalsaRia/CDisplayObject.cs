using System.Drawing;

namespace TalsaRia
{
    /// <summary>
    /// Whatever shows a form (a window or a preview) and repaints a part of it on request. The
    /// area is in page coordinates.
    /// </summary>
    public interface InterfaceInvalidate
    {
        void Invalidate(RectangleF Area);
    }

    /// <summary>
    /// A properties panel of the template editor for one kind of display object.
    /// </summary>
    public interface InterfaceDisplayObjectProperties
    {
        /// <summary>
        /// Binds the panel to the object; false when the panel is not for that kind of object.
        /// </summary>
        bool SetDisplayObject(CDisplayObject DisplayObject);

        void AddPropertiesUpdated(InterfaceDisplayObjectPropertiesUpdated PropertiesUpdatedInterface);
    }

    /// <summary>
    /// Told by a properties panel before an edit (so the editor can keep an undo copy) and after.
    /// </summary>
    public interface InterfaceDisplayObjectPropertiesUpdated
    {
        void PropertiesWillChange();

        void PropertiesChanged();
    }

    /// <summary>
    /// A form object as shown on a form.
    /// </summary>
    public abstract class CDisplayObject
    {
        private CFormObject m_FormObject;
        private InterfaceInvalidate m_Invalidate;

        protected CDisplayObject(InterfaceInvalidate Invalidate, CFormObject FormObject)
        {
            m_Invalidate = Invalidate;
            m_FormObject = FormObject;
        }

        public CFormObject FormObject
        {
            get { return m_FormObject; }
        }

        public CParentForm ParentForm
        {
            get { return m_FormObject.ParentForm; }
        }

        /// <summary>
        /// Called after the object's properties were edited: repaints its area and returns true
        /// when the object had to adjust the edited values, so the panel shows them again.
        /// </summary>
        public virtual bool PropertiesChanged()
        {
            if (m_Invalidate != null)
            {
                RectangleF Area = m_FormObject.Region.Rectangle;
                Area.Offset(ParentForm.Position);
                m_Invalidate.Invalidate(Area);
            }
            return false;
        }
    }

    public class CDisplayTextValueObject : CDisplayObject
    {
        public CDisplayTextValueObject(InterfaceInvalidate Invalidate, CTextValue TextValue)
            : base(Invalidate, TextValue)
        {
        }
    }

    public class CDisplayVerticalLineObject : CDisplayObject
    {
        public CDisplayVerticalLineObject(InterfaceInvalidate Invalidate, CVerticalLine VerticalLine)
            : base(Invalidate, VerticalLine)
        {
        }
    }

    public class CDisplayColumnsObject : CDisplayObject
    {
        public CDisplayColumnsObject(InterfaceInvalidate Invalidate, CColumns Columns)
            : base(Invalidate, Columns)
        {
        }

        /// <summary>
        /// Column widths are checked again (each at least 8, one per column), and a change there
        /// is reported.
        /// </summary>
        public override bool PropertiesChanged()
        {
            bool Adjusted = (FormObject as CColumns).CheckColumnWidths();
            base.PropertiesChanged();
            return Adjusted;
        }
    }
}
