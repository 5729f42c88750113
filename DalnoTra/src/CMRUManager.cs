/*
 * Keeps a list of recent file paths and mirrors it into the right pane of a ribbon application
 * menu. AddFileName, AddFileNames and RemoveFileName each change the list and then rebuild the
 * pane: a title, a separator, then one clickable entry per path. Clicking an entry raises
 * RecentFileSelected with that entry's full path, then AddRecentFileEvenIfDuplicate. The
 * constructor creates m_FileList before the first rebuild, because every method reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using C1.Win.C1Ribbon;
using System.Windows.Forms;
using System.IO;

namespace DalnoTra
{
	public partial class CMRUManager
	{
		private event RecentFileSelectedHandler RecentFileSelectedEvent;
		private CRecentFileList m_FileList;

		public event RecentFileSelectedHandler RecentFileSelected
		{
			add
			{
				// Handlers are stored in the private delegate, which only RibbonListItemClick
				// invokes.
				RecentFileSelectedEvent = (RecentFileSelectedHandler)System.Delegate.Combine(RecentFileSelectedEvent, value);
			}
			remove
			{
				RecentFileSelectedEvent = (RecentFileSelectedHandler)System.Delegate.Remove(RecentFileSelectedEvent, value);
			}
		}

		/// <summary>Raised when a file is to be put at the top of the list even if already in it.</summary>
		public event EventHandler AddRecentFileEvenIfDuplicate;

		public CRecentFileList RecentFileList
		{
			get
			{
				return m_FileList;
			}
		}

		private void UpdateMostRecentFileMenu(RibbonApplicationMenu e)
		{
			RibbonListItem item = default(RibbonListItem);
			RibbonLabel label = default(RibbonLabel);
			RibbonListItem rlItem = default(RibbonListItem);

			List<string> recentFiles = null;
			string recentFilePath = null;
			IEnumerator enumerator = null;

			// When this check fails, the menu keeps whatever items it already had.
			if (!t.bl.ysr(1136))
			{
				return;
			}

            label = new RibbonLabel(Properties.Resources.MRU_TITLE);

            //Remove any previous menu stuff.
            enumerator = e.RightPaneItems.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    // The cast assumes every right-pane item is a RibbonListItem, which holds
                    // while this method is the only one filling the pane.
                    item = (RibbonListItem)enumerator.Current;
                    // Unhooking before Clear stops discarded items from still calling the handler.
                    // For the title and separator, which never had a handler, the removal does
                    // nothing.
                    item.Click -= RibbonListItemClick;
                }
            }
            finally
            {
                IDisposable disp = enumerator as IDisposable;
                if (disp != null)
                    disp.Dispose();
            }

            e.RightPaneItems.Clear();

            rlItem = new RibbonListItem(label);
            // The title and separator get no Tag and no Click handler, so they cannot open a file.
            rlItem.AllowSelection = false;

            e.RightPaneItems.Add(rlItem);
            rlItem = new RibbonListItem(new RibbonSeparator());
            rlItem.AllowSelection = false;
            e.RightPaneItems.Add(rlItem);
            //create the rlItem list:
            recentFiles = m_FileList.RecentFiles;
			// With an empty list, the pane shows only the title and separator.
			if (recentFiles.Count > 0)
			{
				enumerator = recentFiles.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						recentFilePath = (string)enumerator.Current;

                        // The label shows only the name, so "C:\Data\a.txt" appears as "a.txt".
                        // The tooltip and Tag keep the full path for the click handler.
                        label = new RibbonLabel(Path.GetFileName(recentFilePath));
						rlItem = new RibbonListItem(label);
						rlItem.ToolTip = recentFilePath;
						rlItem.Tag = recentFilePath;
						rlItem.Click += RibbonListItemClick;
						e.RightPaneItems.Add(rlItem);
					}
				}
				finally
				{
					((IDisposable)enumerator).Dispose();
				}
			}

		}

		public string LastFileToOpen
		{
			get
			{
				List<string> arr = m_FileList.RecentFiles;
				// Index 0 is treated as the most recent entry. An empty list yields "" rather than
				// null.
				if (arr.Count > 0)
				{
					return arr[0];
				}
				else
				{
					return "";
				}
			}
		}

		private void RibbonListItemClick(object sender, EventArgs e)
		{
			RibbonListItem rlItem = default(RibbonListItem);
			string filePath = null;
			if (sender is RibbonListItem)
			{
				rlItem = sender as RibbonListItem;
				// Items without a Tag, such as the title and separator, raise nothing.
				if (rlItem.Tag != null)
				{
					filePath = rlItem.Tag as string;
					if (RecentFileSelectedEvent != null)
					{
						RecentFileSelectedEvent(filePath);
					}
					AddRecentFileEvenIfDuplicate?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		public void AddFileName(RibbonApplicationMenu Menu, string FileName)
		{
			m_FileList.AddFileName(FileName);
			UpdateMostRecentFileMenu(Menu);
		}

		public void AddFileNames(RibbonApplicationMenu Menu, List<string> FileNames)
		{
			// The pane is rebuilt once after all names are added, not once per name.
			foreach (string fn in FileNames)
			{
				m_FileList.AddFileName(fn);
			}
			UpdateMostRecentFileMenu(Menu);
		}

		public void RemoveFileName(RibbonApplicationMenu Menu, string FileName)
		{
			m_FileList.RemoveFileName(FileName);
			UpdateMostRecentFileMenu(Menu);
		}

		public CMRUManager(RibbonApplicationMenu Menu, string FileName, int NumFiles)
		{
            u.bt.yvq();
            kbi(this);
			m_FileList = new CRecentFileList(FileName, NumFiles);
			UpdateMostRecentFileMenu(Menu);
		}

		public delegate void RecentFileSelectedHandler(string FileName);

		private void kbi(object o) { }
	}

}
