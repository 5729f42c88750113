using System;
using System.Collections.Generic;
using System.Text;

/// \file 
/// \brief The file contains class of 
/// serializer for 
/// Template controls
namespace App.Drawing
{
    /// <summary>
    /// class for Form Template Control Serialization
    /// </summary>
    public sealed class SampledParameter : PageBase
    {
        #region private members

        private ITextStyle m_minPenWidth; 
        private ITextStyle m_maxPenWidth; 
        private ContentPanel m_penWidthList; 

        private string m_caption = "";
        private float m_defaultPenWidth = 10F;
        private bool m_enablePenPressure = true;
        private List<FontSettings> m_PenList = new System.Collections.Generic.List<FontSettings>();
        private List<VisibilitySettings> m_ActionList = new System.Collections.Generic.List<VisibilitySettings>();

        #endregion

        #region Constructor

        /// <summary>
        /// The default class constructor
        /// </summary>
        /// <param name="parent">parent page object</param>
        /// <param name="name">name of this pen style control</param>
        public SampledParameter(DiagramPage parent, string name)
            : base(parent, "Form")
        {
            // Minimum and maximum widths start at 0 until Load or a caller sets them.
            m_minPenWidth = new ITextStyle(parent, 0F);
            m_maxPenWidth = new ITextStyle(parent, 0F);
            m_penWidthList = new ContentPanel(parent);

            // The name argument becomes the caption; the base always receives the fixed string
            // "Form".
            m_caption = name;
            m_defaultPenWidth = 10F;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Set the list of penSizes or PenWidths available in control
        /// </summary>
        /// <param name="penWidths">list of penwidths</param>
        public void SetSamples(List<float> penWidths)
        {
            if (m_PenList == null) m_PenList = new System.Collections.Generic.List<FontSettings>();

            // Replaces the whole list; an empty input leaves the control with no pen sizes, which
            // IsEmpty then reports as true.
            m_PenList.Clear();

            foreach (float penWidth in penWidths)
            {
                float pw = (float)penWidth;
                FontSettings PenStyle = new FontSettings();
                PenStyle.SetSize(pw);
                m_PenList.Add(PenStyle);
            }
        }

        /// <summary>
        /// Get the list of penSizes or PenWidths
        /// </summary>
        public List<float> GetSamples()
        {
            List<float> penWidths = new System.Collections.Generic.List<float>();

            // Returns a new list of sizes, so changes to the result do not reach the stored pen
            // styles.
            foreach (FontSettings PenStyle in m_PenList)
            {
                penWidths.Add(PenStyle.Size());
            }

            return penWidths;
        }

        /// <summary>
        /// Does Pen style exist for the control
        /// </summary>
        /// <returns> A bool, true if penstyle list is of size 0</returns>
        public bool IsEmpty
        {
            get
            {
                // A null list counts as empty as well as a list with zero entries.
                if (m_PenList != null)
                    return m_PenList.Count == 0;

                return true;
            }
        }

        /// <summary>
        /// Pen pressure property of the control; always reads as false
        /// </summary>
        public bool Looping
        {
            get
            {
                // The getter ignores the stored flag; the value set here is still kept and written
                // out by Save.
                return false;
            }
            set
            {
                m_enablePenPressure = value;
            }
        }

        /// <summary>
        /// The default penwidth of the text
        /// </summary>
        /// <returns>float value</returns>
        public float Rate
        {
            get
            {
                return m_defaultPenWidth;
            }

            set
            {
                m_defaultPenWidth = value;
            }
        }

        /// <summary>
        /// List of penSizes(PenWidth) one can select of the PenStyle property
        /// </summary>
        /// <returns>List of FontSettings objects</returns>
        public List<FontSettings> Samples
        {
            get
            {
                return m_PenList;
            }
        }

        /// <summary>
        /// List of Template Action Objects
        /// </summary>
        /// <returns>List of VisibilitySettings objects</returns>
        public List<VisibilitySettings> Tags       
        {
            get
            {
                return m_ActionList;
            }
        }

        /// <summary>
        /// Get Action Value based on key
        /// </summary>
        /// <returns>string</returns>
        /// <param name="key">Action key</param>
        public string ResolveTag(string key)
        {
            foreach (VisibilitySettings templateAction in m_ActionList)
            {
                if (templateAction.Name().Equals(key))
                {
                    // A matching action with an empty code stops the search and falls through to
                    // return the key itself, so later entries with the same name are never
                    // consulted.
                    if (templateAction.Code() != "")
                        return templateAction.Code();
                    else
                        break;
                } 
            }
           
            // An unknown key, or one whose code is empty, resolves to the key unchanged, so
            // callers always receive a non-null string for a non-null key.
            return key;
        }

        /// <summary>
        /// Set action list for the control
        /// </summary>
        /// <param name="key">action key</param>
        public void SetTag(string key)
        {
            // Only the first action with this name is made visible; if the list holds duplicates
            // from a load, the others are left as they were.
            foreach (VisibilitySettings templateAction in m_ActionList)
            {
                if (templateAction.Name().Equals(key))
                {
                    templateAction.SetVisible(true);
                    return;
                }
            }

            // No action with this key exists yet, so a new visible one is appended; repeated calls
            // with the same key therefore add it only once.
            VisibilitySettings action = new VisibilitySettings();

            action.SetName(key);
            action.SetVisible(true);

            m_ActionList.Add(action);
        }

        /// <summary>
        /// Available pen sizes control property
        /// </summary>
        public ContentPanel Config
        {
            get
            {
                return m_penWidthList;
            }
        }

        /// <summary>
        /// Caption Property
        /// </summary>
        public string Name
        {
            get
            {
                return m_caption;
            }

            set
            {
                m_caption = value;
            }
        }

        /// <summary>
        /// MinPenWidth property
        /// </summary>
        public ITextStyle PrimaryChannel
        {
            get
            {
                return m_minPenWidth;
            }
        }


        /// <summary>
        /// MaxPenWidth property
        /// </summary>
        public ITextStyle SecondaryChannel
        {
            get
            {
                return m_maxPenWidth;
            }
        }
  

        /// <summary>
        /// Clear
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            m_minPenWidth.Refresh();
            m_maxPenWidth.Refresh();
            m_penWidthList.Refresh();
            // Only the pen size list is emptied here; actions survive a Refresh.
            m_PenList.Clear();
        }

        /// <summary>
        /// Read the control from the configuration node
        /// </summary>
        /// <param name="root">root node</param>
        public override void Load(IDataNode root)
        {
            // Refresh empties the pen size list first, so loaded AvailablePenSize entries replace
            // the old ones rather than being appended to them.
            Refresh();

            if (root != null)
            {
                IDataNode nn = root;

                base.Load(nn);

                IDataNode mpWidthNode = nn.GetNode("MinPenWidth");

                if (mpWidthNode != null)
                {
                    m_minPenWidth.Load(mpWidthNode);
                }

                IDataNode mad = nn.GetNode("MaxPenWidth");

                if (mad != null)
                {
                    m_maxPenWidth.Load(mad);
                }

                m_caption = nn.GetChildValue("Caption", "");

                // The pen width list reads from this same node rather than a dedicated child,
                // matching Save, which writes it into the control node directly.
                m_penWidthList.Load(nn);

                // A missing DefaultPenWidth node falls back to 10, the same value the constructor
                // sets, so a loaded and a freshly built control start alike.
                m_defaultPenWidth = (float)nn.GetChildValueDouble("DefaultPenWidth", 10.0);
                // Only the exact value 1 enables pen pressure; any other stored number turns it
                // off, and a missing node leaves it on.
                m_enablePenPressure = nn.GetChildValueInt("EnablePenPressure", 1) == 1;

                // Pen sizes and actions are read from the node passed in, and Save writes them
                // under the child named by ShapeTagKey, so Load expects that child node rather
                // than the parent given to Save.
                List<IDataNode> avaiPenSizesChilds = root.GetNodeList("AvailablePenSize");
                FontSettings psc;

                if (avaiPenSizesChilds != null)
                {
                    foreach (IDataNode node in avaiPenSizesChilds)
                    {
                        psc = new FontSettings();
                        psc.Load(node);
                        m_PenList.Add(psc);
                    }
                }

                // The action list is not emptied by Refresh, so it is cleared here; without this
                // each Load would append a second copy of every PenStyles entry.
                m_ActionList.Clear();

                List<IDataNode> actionList = root.GetNodeList("PenStyles");
                VisibilitySettings action;

                if (actionList != null)
                {
                    foreach (IDataNode node in actionList)
                    {
                        action = new VisibilitySettings();
                        action.Load(node);
                        m_ActionList.Add(action);
                    }
                }

            }
        }

        /// <summary>
        /// Write the control to the configuration node / serialize
        /// </summary>
        /// <remarks>
        /// An existing child node for this control is replaced.
        /// </remarks>
        /// <param name="node">parent node </param>
        public override void Save(IDataNode node)
        {
            if ((node != null))
            {
                // Any earlier child with this key is removed first so repeated saves leave exactly
                // one node for this control instead of accumulating duplicates.
                IDataNode existing = node.GetNode(ShapeTagKey());

                if (existing != null)
                {
                    node.RemoveChild(existing);
                }

                IDataNode root = node.CreateChild(ShapeTagKey());
                base.Save(root);

                m_minPenWidth.Save(root.CreateChild("MinPenWidth"));
                m_maxPenWidth.Save(root.CreateChild("MaxPenWidth"));

                // Written straight into the control node, mirroring the Load call that reads from
                // that node.
                m_penWidthList.Save(root);

                root.CreateChild("DefaultPenWidth", NumberFormatter.Format((double)m_defaultPenWidth));
                root.CreateChild("Caption", m_caption);
                // The pressure flag is written through localized strings, while Load reads it back
                // as an integer compared with 1, so the round trip depends on what those strings
                // hold.
                root.CreateChild("EnablePenPressure", m_enablePenPressure ? LocalStrings.GetString(3057) : LocalStrings.GetString(2895));

                if (m_PenList != null)
                {
                    foreach (FontSettings psc in m_PenList)
                    {
                        // One AvailablePenSize child per pen style, in list order, which Load
                        // reads back through GetNodeList in the same order.
                        IDataNode avaiPenSizesChild = root.CreateChild("AvailablePenSize");
                        if (avaiPenSizesChild != null)
                        {
                            psc.Save(avaiPenSizesChild);
                        }
                    }
                }

                if (m_ActionList != null)
                {
                    foreach (VisibilitySettings action in m_ActionList)
                    {
                        IDataNode actionListChild = root.CreateChild("PenStyles");
                        if (actionListChild != null)
                        {
                            action.Save(actionListChild);
                        }
                    }
                }

            }
        }
        #endregion
    }
}
