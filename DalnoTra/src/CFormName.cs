/*
 * Holds a file name and derives a lowercase form name from it by passing the name through
 * TemplateFiles.FormNameWithRemittanceIfNeeded, then lowercasing the result. FormName is
 * recomputed on every read, and ToString returns it.
 */
using System.Runtime.CompilerServices;
using System;
using TemplateFiles = TalsaRia.CTemplateFiles;
using RuntimeSupport = u.bt;
namespace DalnoTra
{
    public partial class CFormName
    {
        private string fileName = null;
        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fileName; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fileName = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public CFormName(string TheFileName)
        {
            // Runs the static runtime setup on each construction, before the file name is stored.
            InitializeRuntime();
            yis(this);
            FileName = TheFileName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public override string ToString()
        {
            return FormName;
        }
        public string FormName
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return (string)ToLowerText(GetFormNameWithRemittance(FileName)); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void InitializeRuntime()
        {
            RuntimeSupport.yvq();
        }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetFormNameWithRemittance(object e)
        {
            return TemplateFiles.FormNameWithRemittanceIfNeeded((string)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ToLowerText(object e)
        {
            // ToLower uses the current culture, and a null result from the template call throws
            // NullReferenceException here.
            return ((string)e).ToLower();
        }
        private void yis(object o) { }
    }
}
