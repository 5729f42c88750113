/*
 * Exposes the template designer's toolbar bitmaps, column captions, file extensions, object name
 * prefixes and message strings as static, typed properties backed by one embedded resource set.
 * Each getter turns a numeric id into a resource key through LocalStrings.GetString and passes
 * that key, with the shared culture, to one lazily created ResourceManager. Bitmap getters call
 * GetObject and cast the result; string getters call GetString and return the value as found. Two
 * static fields hold all the state: the manager, built on first lookup, and the culture, which the
 * Culture property sets. Callers need no set-up step, because every getter starts by reading the
 * ResourceManager property.
 */
namespace App.Drawing {
    
    
    /// <summary>
    /// Holds only static members. The class is a fixed lookup table, so adding a resource means
    /// adding a getter that follows the same key-then-lookup pattern, and renaming one means
    /// changing every caller by hand.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class DocumentTemplateResources {
        
        /// <summary>
        /// Stays null until the ResourceManager property is first read, and is never reset. Every
        /// getter in the class shares this one instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default. When it is null, ResourceManager resolves each lookup against the
        /// calling thread's current UI culture and falls back to the neutral resources when a
        /// culture has no entry.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// No shown member reads or writes instance state, so an instance exposes nothing that the
        /// static properties don't.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DocumentTemplateResources() {
        }
        
        /// <summary>
        /// Hidden from ordinary IntelliSense listings, but callers may read it directly to look up
        /// keys that have no typed property here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The null test and the assignment below are not locked. Concurrent first calls
                // may each build a manager, and the field keeps whichever assignment lands last.
                // Both managers read the same embedded data.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name comes from LocalStrings, and the manifest is searched in this
                    // class's own assembly. A wrong base name does not fail here; it fails later,
                    // at the first GetObject or GetString call, with a
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(LocalStrings.GetString(5062), typeof(DocumentTemplateResources).Assembly);
                    // The manager is built in a local first and stored only once construction
                    // succeeds, so a throwing constructor leaves the field null and the next read
                    // tries again.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Also hidden from ordinary listings. Changing this affects every later lookup through
        /// this class, on every thread, since the field behind it is static.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The value is stored without checks, so null is accepted and restores the default
            // UI-culture lookup. Setting it does not create the manager.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each bitmap getter makes a fresh GetObject call on every read; nothing is cached at this
        /// level. For example, reading AlignObjectsBottomHS twice issues two lookups under the key
        /// LocalStrings returns for id 5133.
        /// </summary>
        internal static System.Drawing.Bitmap AlignObjectsBottomHS {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(5133), resourceCulture);
                // If no resource has this key, GetObject returns null and the cast passes null
                // through to the caller. If the key names something other than a Bitmap, the cast
                // throws an InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsCenteredHorizontalHS {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(5174), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsCenteredVerticalHS {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(5239), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsLeftHS {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(5300), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsRightHS {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(5337), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsTopHS {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(5376), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Follows the same pattern as the alignment icons: it looks up the key for id 5411 and
        /// casts the result to Bitmap, so a missing entry yields null.
        /// </summary>
        internal static System.Drawing.Bitmap boldhs {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(5411), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// String getters return the value exactly as stored. A missing key gives null rather than
        /// an exception. A key whose resource is not a string makes ResourceManager.GetString throw
        /// an InvalidOperationException.
        /// </summary>
        internal static string CHANGE_LOGO {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5424), resourceCulture);
            }
        }
        
        internal static string CHOOSE_IMAGE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5447), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every bitmap getter here, it looks the image up under resourceCulture, so a
        /// culture-specific resource file can supply a different image.
        /// </summary>
        internal static System.Drawing.Bitmap Color_fontHS {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(5472), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Starts the COLUMN_ caption set. These are twenty-three getters, from COLUMN_1_30_DAYS to
        /// COLUMN_VAT, each reading its own key id.
        /// </summary>
        internal static string COLUMN_1_30_DAYS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5497), resourceCulture);
            }
        }
        
        internal static string COLUMN_31_60_DAYS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5530), resourceCulture);
            }
        }
        
        internal static string COLUMN_61_90_DAYS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5565), resourceCulture);
            }
        }
        
        internal static string COLUMN_AMOUNT {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5600), resourceCulture);
            }
        }
        
        /// <summary>
        /// COLUMN_AMOUNT and COLUMN_AMOUNT_DUE are separate keys, 5600 and 5627, so changing one
        /// resource text leaves the other unchanged.
        /// </summary>
        internal static string COLUMN_AMOUNT_DUE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5627), resourceCulture);
            }
        }
        
        internal static string COLUMN_BALANCE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5662), resourceCulture);
            }
        }
        
        internal static string COLUMN_CURRENT {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5691), resourceCulture);
            }
        }
        
        internal static string COLUMN_DATE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5720), resourceCulture);
            }
        }
        
        internal static string COLUMN_DATE_DUE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5743), resourceCulture);
            }
        }
        
        internal static string COLUMN_DATE_RAISED {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5774), resourceCulture);
            }
        }
        
        internal static string COLUMN_DESCRIPTION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5811), resourceCulture);
            }
        }
        
        internal static string COLUMN_EACH {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5848), resourceCulture);
            }
        }
        
        internal static string COLUMN_ITEMCODE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5871), resourceCulture);
            }
        }
        
        internal static string COLUMN_NET_AMOUNT {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5902), resourceCulture);
            }
        }
        
        internal static string COLUMN_NUMBER {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5937), resourceCulture);
            }
        }
        
        internal static string COLUMN_ORDER {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5964), resourceCulture);
            }
        }
        
        internal static string COLUMN_OUTSTANDING {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(5989), resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends the aged-period captions of the COLUMN_ set: 1_30, 31_60, 61_90, CURRENT and
        /// OVER_90_DAYS each have their own getter.
        /// </summary>
        internal static string COLUMN_OVER_90_DAYS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6026), resourceCulture);
            }
        }
        
        internal static string COLUMN_QUANTITY {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6065), resourceCulture);
            }
        }
        
        internal static string COLUMN_SUBTOTAL {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6096), resourceCulture);
            }
        }
        
        internal static string COLUMN_TOTAL {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6127), resourceCulture);
            }
        }
        
        internal static string COLUMN_TYPE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6152), resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends the COLUMN_ set. Unlike the STD_COLUMN_ set further down, the COLUMN_ set has no
        /// TAX or TAX_RATE entries, only VAT.
        /// </summary>
        internal static string COLUMN_VAT {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6175), resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the prefix strings. Besides COLUMNS_ and DATA_COLUMNS_, there are prefixes for
        /// horizontal lines, image values, labels, text values, unknown objects and vertical lines.
        /// Each is fetched per call under the current culture, so its value can vary by culture.
        /// </summary>
        internal static string COLUMNS_NAME_PREFIX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6196), resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the extension strings, which cover credit notes, delivery notes, invoices,
        /// invoice remittance, quotes, statements and statement remittance. Each one is a separate
        /// key, so no extension is built from another in this class.
        /// </summary>
        internal static string CREDIT_NOTE_EXTENSION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6235), resourceCulture);
            }
        }
        
        internal static string DATA_COLUMNS_NAME_PREFIX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6278), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a message text, returned as stored. Any placeholders it holds are filled by
        /// callers, not here.
        /// </summary>
        internal static string DELETE_OBJECT_CONFIRMATION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6327), resourceCulture);
            }
        }
        
        internal static string DELIVERY_NOTE_EXTENSION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6380), resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up like every other string, so a translated resource file can replace the message
        /// without any change to this class.
        /// </summary>
        internal static string DISALLOWED_PASTE_TEMPLATE_OBJECTS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6427), resourceCulture);
            }
        }
        
        /// <summary>
        /// fakelogo and fakepicture, ids 6494 and 6511, are bitmaps despite sitting among the
        /// string getters. Reading them through GetString would throw, which is why they use
        /// GetObject and a cast.
        /// </summary>
        internal static System.Drawing.Bitmap fakelogo {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(6494), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fakepicture {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(6511), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HORIZONTAL_LINE_NAME_PREFIX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6534), resourceCulture);
            }
        }
        
        internal static string IMAGE_VALUE_NAME_PREFIX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6589), resourceCulture);
            }
        }
        
        /// <summary>
        /// Read with the same GetObject-and-cast pattern as the other bitmaps, under its own key,
        /// id 6636.
        /// </summary>
        internal static System.Drawing.Bitmap info_16 {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(6636), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// INVOICE_EXTENSION (6651) and INVOICE_REM_EXTENSION (6686) are separate keys. Their
        /// values are stored on their own, with no link between them.
        /// </summary>
        internal static string INVOICE_EXTENSION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6651), resourceCulture);
            }
        }
        
        internal static string INVOICE_REM_EXTENSION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6686), resourceCulture);
            }
        }
        
        /// <summary>
        /// ItalicHS, id 6729, is read with the same GetObject-and-cast pattern as boldhs.
        /// </summary>
        internal static System.Drawing.Bitmap ItalicHS {
            get {
                object obj = ResourceManager.GetObject(LocalStrings.GetString(6729), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LABEL_NAME_PREFIX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6746), resourceCulture);
            }
        }
        
        /// <summary>
        /// Fetched per read under resourceCulture like the other strings, so each access reflects
        /// the current Culture setting.
        /// </summary>
        internal static string LABEL_NO_VALUE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6781), resourceCulture);
            }
        }
        
        /// <summary>
        /// A message string, id 6810, read per call and returned unchanged.
        /// </summary>
        internal static string NO_MODIFIED_TEMPLATES_TO_SAVE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6810), resourceCulture);
            }
        }
        
        internal static string QUOTE_EXTENSION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6869), resourceCulture);
            }
        }
        
        /// <summary>
        /// REMITTANCE_FORM_NAME_MODIFIER is a separate key from the *_REM_EXTENSION strings. This
        /// class never combines them.
        /// </summary>
        internal static string REMITTANCE_FORM_NAME_MODIFIER {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6900), resourceCulture);
            }
        }
        
        internal static string SET_LOGO {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6959), resourceCulture);
            }
        }
        
        /// <summary>
        /// STATEMENT_EXTENSION (6976) and STATEMENT_REM_EXTENSION (7015) are looked up on their
        /// own, like the invoice pair.
        /// </summary>
        internal static string STATEMENT_EXTENSION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(6976), resourceCulture);
            }
        }
        
        internal static string STATEMENT_REM_EXTENSION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7015), resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the STD_COLUMN_ set of twenty-five getters. It mirrors every COLUMN_ entry under
        /// a different key id and adds STD_COLUMN_TAX and STD_COLUMN_TAX_RATE.
        /// </summary>
        internal static string STD_COLUMN_1_30_DAYS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7062), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_31_60_DAYS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7103), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_61_90_DAYS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7146), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_AMOUNT {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7189), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_AMOUNT_DUE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7224), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_BALANCE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7267), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_CURRENT {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7304), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_DATE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7341), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_DATE_DUE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7372), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_DATE_RAISED {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7411), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_DESCRIPTION {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7456), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_EACH {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7501), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_ITEMCODE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7532), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_NET_AMOUNT {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7571), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_NUMBER {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7614), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_ORDER {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7649), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_OUTSTANDING {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7682), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_OVER_90_DAYS {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7727), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_QUANTITY {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7774), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_SUBTOTAL {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7813), resourceCulture);
            }
        }
        
        /// <summary>
        /// STD_COLUMN_TAX and STD_COLUMN_TAX_RATE, ids 7852 and 7881, have no COLUMN_ counterpart,
        /// so code that pairs the two sets by suffix finds no match for these.
        /// </summary>
        internal static string STD_COLUMN_TAX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7852), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_TAX_RATE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7881), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_TOTAL {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7920), resourceCulture);
            }
        }
        
        internal static string STD_COLUMN_TYPE {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7953), resourceCulture);
            }
        }
        
        /// <summary>
        /// STD_COLUMN_VAT, id 7984, is the STD_ twin of COLUMN_VAT, id 6175. Both are kept
        /// alongside the TAX entries.
        /// </summary>
        internal static string STD_COLUMN_VAT {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(7984), resourceCulture);
            }
        }
        
        /// <summary>
        /// Read the same way as every other string getter, through LocalStrings id 8013.
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(8013), resourceCulture);
            }
        }
        
        /// <summary>
        /// Another object name prefix, id 8028, read per call like the others.
        /// </summary>
        internal static string TEXT_VALUE_NAME_PREFIX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(8028), resourceCulture);
            }
        }
        
        internal static string UNKNOWN_OBJECT_NAME_PREFIX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(8073), resourceCulture);
            }
        }
        
        /// <summary>
        /// The last getter, id 8126. A new resource added to the set needs a matching getter here,
        /// because this class has no general lookup by name.
        /// </summary>
        internal static string VERTICAL_LINE_NAME_PREFIX {
            get {
                return ResourceManager.GetString(LocalStrings.GetString(8126), resourceCulture);
            }
        }
    }
}
