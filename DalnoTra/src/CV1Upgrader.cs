/*
 * Upgrades version 1 databases by copying custom templates from the SliQ and SliQMC folders under
 * the user's Personal folder into the given templates folder, then showing an upgrade wizard that
 * is handed this upgrader, but only if either folder holds a .sli file. DoUpgrade converts the
 * .sli files in SliQMC and scans the SliQ folder only when that leaves the result list empty. Each
 * file is opened and its XML is copied into a new database named after the company. The paths of
 * the new databases collect in one list, which both public methods return.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SliQUtilities;

namespace DalnoTra
{
  /** Upgrades the Version 1.0 to Version 2.22.
   */
  public class CV1Upgrader
  {
    private string mstrV1Path;
    private string mstrV2Path;
    private string mstrV2CompaniesPath;
    private string mstrV1Extension;
    /// <summary>
    /// Holds the full paths of the upgraded databases. Both public methods return this same
    /// instance rather than a copy.
    /// </summary>
    private List<string> m_lstFiles;
    
    /** Default Constructor initialises the fields.
     */
    public CV1Upgrader() 
    {
      mstrV1Path = "";
      mstrV2Path = "";
      mstrV2CompaniesPath = "";
      mstrV1Extension = "";
      m_lstFiles = new List<string>();
    }
    
    /** Main call to do a version 1.0 upgrade.
     * @return a list of files (full paths) to the upgraded databases.
     */
    public List<string> DoUpgrade()
    {
      // SliQMC files take priority. For example, if both files there are skipped, the list stays
      // empty and CopyHome runs.
      CopyCompanys();
      if (m_lstFiles.Count == 0)
      {
        CopyHome();
      }
      GC.Collect();
      return m_lstFiles;
    }
   
    /** Upgrade from a version 1.0 to version 2.22.
     * @param TheV2Path The path to version 2.22 directory.
     * @param TheV2CustomTemplatesFolder The path to the version 2.22 custom templates folder.
     * @returns a list of files (full paths) to the upgraded databases.
     */
    public List<string> UpgradeFromV1(string TheV2Path, string TheV2CustomTemplatesFolder)
    {
      mstrV1Path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SliQ");
      mstrV2CompaniesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SliQMC");
      
      string strV2Templates = Path.Combine(mstrV2CompaniesPath, Properties.Resources.CUSTOM_TEMPLATE_FOLDER);
      string strV1Templates = Path.Combine(mstrV1Path, Properties.Resources.CUSTOM_TEMPLATE_FOLDER);

      // Templates from SliQ are copied before those from SliQMC.
      CFileUtilities.CopyFolderContents(strV1Templates, TheV2CustomTemplatesFolder, false);
      CFileUtilities.CopyFolderContents(strV2Templates, TheV2CustomTemplatesFolder, false);
 
      // The same .sli pattern is used to search both the SliQ and the SliQMC folders.
      mstrV1Extension = "*.sli";
      mstrV2Path = TheV2Path;
      // Clearing here drops any paths gathered by an earlier call before this run collects new
      // ones.
      m_lstFiles.Clear();
      // When neither folder has a .sli file, or neither can be read, no wizard is shown and the
      // empty list is returned.
      if (CanBeUpgraded())
      {
        FormV1UpgradeWizard upgradeWzd = new FormV1UpgradeWizard(this);
        upgradeWzd.ShowDialog();
      }
      return m_lstFiles;
    }
    
    private void CopyCompanys()
    {
      string[] aryFiles;
      string strUpgraded;
      string strBaseNameNoExt;
      aryFiles = FilesInDirectory(mstrV2CompaniesPath, mstrV1Extension);
      if (aryFiles != null)
      {
        if (aryFiles.Length > 0)
        {
          for (int i = 0; i < aryFiles.Length; i++)
          {
            // Despite its name, this holds the full path returned by Directory.GetFiles.
            strBaseNameNoExt = aryFiles[i];
            strUpgraded = UpgradeDBFile(strBaseNameNoExt, mstrV2Path);
            if (strUpgraded != "")
            {
              m_lstFiles.Add(strUpgraded);
            }
          }
        }
      }
    }
    
    private void CopyHome()
    {
      string[] aryFiles = null;
      aryFiles = FilesInDirectory(mstrV1Path, mstrV1Extension);
      if (aryFiles != null)
      {
        if (aryFiles.Length > 0)
        {
          for (int i = 0; i < aryFiles.Length; i++)
          {
            string strBaseNameNoExt = aryFiles[i];
            string strUpgraded = UpgradeDBFile(strBaseNameNoExt, mstrV2Path);
            if (strUpgraded != "")
            {
              m_lstFiles.Add(strUpgraded);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Gets all the files that meet wildcard within a directory 
    /// </summary>
    /// <param name="strPath">The path to look for the files</param>
    /// <param name="strWildCard">The wilcard used to filter the files</param>
    /// <returns>The array of full path files</returns>
    private string[] FilesInDirectory(string strPath, string strWildCard)
    {
      try
      {
        // Any exception, such as a missing folder, gives null, which every caller treats as having
        // no files.
        return Directory.GetFiles(strPath, strWildCard, SearchOption.TopDirectoryOnly);
      }
      catch (Exception)
      {
        return null;
      }
    }
    
    private bool CanBeUpgraded()
    {
      string[] V1Files;
      string[] V2Files;
      V1Files = FilesInDirectory(mstrV1Path, mstrV1Extension);
      V2Files = FilesInDirectory(mstrV2CompaniesPath, mstrV1Extension);
      if (V1Files != null)
      {
        if (V1Files.Length != 0)
          return true;
      }
      if (V2Files != null)
      {
        if (V2Files.Length != 0)
        {
          return true;
        }
      }
      return false;
    }
    
    /// <summary>
    /// Returns the new database's path, or an empty string when the file is skipped; callers add
    /// only non-empty results.
    /// </summary>
    private string UpgradeDBFile(string strFileName, string strV2Path)
    {
      CDataAccess objV1Access=null;
      string strName;
      CDataAccess objV2Access=null;
      
      objV1Access = (CDataAccess)CDataAccess.CreateAccessObject(Path.GetDirectoryName(strFileName), Path.GetFileName(strFileName));
      if (objV1Access == null)
      {
        return "";
      }
      // Skips default databases, files with no company data, and files whose company name is
      // empty.
      if (objV1Access.Default)
      {
        return "";
      }
      if (objV1Access.CompanyData == null)
      {
        return "";
      }
      if (objV1Access.CompanyData.Name.Equals(""))
      {
        return "";
      }
      // The target file name is derived from the company name inside the V1 database, not from the
      // V1 file name.
      strName = CDataAccess.GetFileNameForCompany(strV2Path, objV1Access.CompanyData.Name);
      objV2Access = (CDataAccess)CDataAccess.CreateDefaultDBAccessObject(Path.GetDirectoryName(strName), Path.GetFileNameWithoutExtension(strName));
      if (objV2Access == null)
      {
        return "";
      }
      
      CDataAccess.CopyXmlIntoAccessDB(objV1Access, objV2Access);
      // Both databases are unlocked only after the XML copy returns.
      objV1Access.UnLockDB();
      objV2Access.UnLockDB();
      objV1Access = null;
      objV2Access = null;
      return strName;
    }
  }
}
