using System.Collections.Generic;

namespace DalnoTra
{
    /// <summary>
    /// The fields a template may hold: display label to the token typed in the template text,
    /// e.g. "Invoice Number" to "{INVOICENUMBER}", in the order they were added.
    /// </summary>
    public class EmailFields : Dictionary<string, string>
    {
    }
}
