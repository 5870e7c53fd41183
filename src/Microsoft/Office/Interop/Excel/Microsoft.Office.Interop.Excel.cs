/*
 * Declares Excel's COM types locally, and the runtime matches each one to Excel's type library
 * through its TypeIdentifier, Guid and ComImport attributes. A Workbooks collection opens or adds
 * a workbook, and _Workbook exposes its Sheets, Worksheets and Names. A Sheets indexer or Add
 * returns a sheet object that is cast to _Worksheet, whose Range indexer yields cells that are
 * read or written through Value2, Formula and NumberFormat. Enum values and dispatch ids must
 * equal the type library's numbers, because COM passes them as plain integers. Every member is
 * carried out by the runtime's COM bridge, not by managed code.
 */
namespace Microsoft.Office.Interop.Excel {
    
    
    /// <summary>
    /// Access mode for SaveAs; the TypeIdentifier scope and name let the runtime treat this enum as
    /// the same type as Excel's own, and SaveAs defaults its AccessMode argument to xlNoChange.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
    public enum XlSaveAsAccessMode {
        
        /// <summary>
        /// Only the explicit numbers cross COM, not member order, so members may be reordered
        /// freely but must never be renumbered.
        /// </summary>
        xlExclusive = 3,
        
        xlNoChange = 1,
        
        xlShared = 2,
    }
    
    /// <summary>
    /// Platform codes; Excel accepts these as the Origin argument of Workbooks.Open, which is typed
    /// object here, so a value is passed boxed.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlPlatform")]
    public enum XlPlatform {
        
        /// <summary>
        /// The numbers do not follow declaration order, since members are listed alphabetically:
        /// xlMacintosh is 1, xlWindows is 2 and xlMSDOS is 3.
        /// </summary>
        xlMacintosh = 1,
        
        xlMSDOS = 3,
        
        xlWindows = 2,
    }
    
    /// <summary>
    /// Template kinds that Workbooks.Add accepts through its object Template argument; passing one,
    /// boxed, creates a workbook with a single sheet of that kind.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlWBATemplate")]
    public enum XlWBATemplate {
        
        /// <summary>
        /// Negative and small positive values sit side by side here; each must be passed unchanged,
        /// so xlWBATWorksheet goes across COM boxed as -4167.
        /// </summary>
        xlWBATChart = -4109,
        
        xlWBATExcel4IntlMacroSheet = 4,
        
        xlWBATExcel4MacroSheet = 3,
        
        xlWBATWorksheet = -4167,
    }
    
    /// <summary>
    /// Workbook interface identified by its Guid; it has no InterfaceType attribute, so the runtime
    /// treats it as the default dual interface rather than as IDispatch-only.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("000208DA-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface _Workbook {
        
        /// <summary>
        /// Every sheet of the workbook, chart sheets included; it is marshaled as an interface
        /// pointer, so callers get a typed Sheets collection rather than an object to cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(485)]
        Microsoft.Office.Interop.Excel.Sheets Sheets {
            [System.Runtime.InteropServices.DispIdAttribute(485)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same Sheets type as the Sheets property, but Excel fills it with worksheets only; a
        /// workbook with two worksheets and one chart sheet gives Count 3 through Sheets and 2
        /// here, so indexes differ between the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(494)]
        Microsoft.Office.Interop.Excel.Sheets Worksheets {
            [System.Runtime.InteropServices.DispIdAttribute(494)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The workbook's defined names; the Names collection is IDispatch-only, so each access
        /// through it is late-bound by dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(442)]
        Microsoft.Office.Interop.Excel.Names Names {
            [System.Runtime.InteropServices.DispIdAttribute(442)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// All twelve parameters are optional VARIANTs except AccessMode, a typed enum defaulting
        /// to xlNoChange; omitted ones are sent as missing so Excel applies its own defaults.
        /// LCIDConversion(12) makes the runtime insert the current culture's locale id after the
        /// twelfth argument, giving the thirteen-argument unmanaged call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1925)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Password, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object WriteResPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReadOnlyRecommended, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object CreateBackup, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange)] Microsoft.Office.Interop.Excel.XlSaveAsAccessMode AccessMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ConflictResolution, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddToMru, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object TextCodepage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object TextVisualLayout, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Local);
        
        /// <summary>
        /// SaveChanges, Filename and RouteWorkbook are optional VARIANTs, and LCIDConversion(3)
        /// adds the locale id after them. Passing false for SaveChanges discards unsaved edits,
        /// while omitting it leaves the choice to Excel, which can prompt when Excel is visible.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(277)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveChanges, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object RouteWorkbook);
    }
    
    /// <summary>
    /// Cell-range interface bound only through IDispatch, so every property access is a late-bound
    /// Invoke by dispatch id; its IEnumerable base lets callers iterate the range's cells.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("_Default")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020846-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Range : System.Collections.IEnumerable {
        
        /// <summary>
        /// Formula text as a VARIANT; assigning a string such as =SUM(A1:A3) stores a formula,
        /// whereas a constant cell reads back as its constant.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(261)]
        object Formula {
            [System.Runtime.InteropServices.DispIdAttribute(261)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter shares the getter's dispatch id; Invoke tells them apart as a property
            // put versus a property get.
            [System.Runtime.InteropServices.DispIdAttribute(261)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Display format code as a VARIANT; setting it changes how values appear but leaves what
        /// Value2 reads unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(193)]
        object NumberFormat {
            [System.Runtime.InteropServices.DispIdAttribute(193)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(193)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Raw cell value as a VARIANT without Excel's currency and date conversion, so dates come
        /// back as serial doubles; a multi-cell range exchanges a two-dimensional object array
        /// indexed from 1, so A1:B2 reads as [1..2, 1..2].
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1388)]
        object Value2 {
            [System.Runtime.InteropServices.DispIdAttribute(1388)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Assigning an array sized to the range writes all of its cells in one COM call, which
            // means far fewer cross-process round trips than writing cell by cell.
            [System.Runtime.InteropServices.DispIdAttribute(1388)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }
    
    /// <summary>
    /// Worksheet interface, dual by default; callers reach it by casting the object returned from a
    /// Sheets indexer or from Sheets.Add.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("000208D8-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface _Worksheet {
        
        /// <summary>
        /// Sheet tab name as a BSTR; setting a name that another sheet in the workbook already uses
        /// makes Excel raise an error, which surfaces as a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(110)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(110)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Evaluates a name, reference or formula passed as a VARIANT in this sheet's context and
        /// returns the result as a VARIANT, so "A1" yields a range and "1+2" yields 3;
        /// LCIDConversion(1) adds the locale id after the single argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Evaluate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Name);
        
        /// <summary>
        /// Visible to C# as an indexer while IndexerName keeps the member name Range; Cell1 alone
        /// gives an address such as "A1:C3", and with Cell2 the two act as opposite corners, so
        /// ("A1", "C3") spans nine cells.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Range")]
        [System.Runtime.InteropServices.DispIdAttribute(197)]
        Microsoft.Office.Interop.Excel.Range this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Cell1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Cell2] {
            [System.Runtime.InteropServices.DispIdAttribute(197)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Sheet collection; its default indexer and Add return IDispatch objects, so results must be
    /// cast to _Worksheet or another sheet type before use.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("000208D7-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Sheets : System.Collections.IEnumerable {
        
        /// <summary>
        /// Number of sheets; Excel collections are one-based, so valid positions run from 1 to
        /// Count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(118)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Default member; Index may be a one-based position or a sheet name, such as 1 or "Data",
        /// and an out-of-range position or an unknown name throws a COMException.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("_Default")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Before and After are optional sheets that place the new one, Count adds several sheets
        /// at once and Type picks the sheet kind; with neither Before nor After, Excel inserts
        /// before the active sheet. LCIDConversion(4) adds the locale id after the four arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(181)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object After, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Count, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type);
    }
    
    /// <summary>
    /// Collection of open workbooks; both of its methods return the typed Workbook interface rather
    /// than an IDispatch object.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("_Default")]
    [System.Runtime.InteropServices.GuidAttribute("000208DB-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Workbooks : System.Collections.IEnumerable {
        
        /// <summary>
        /// Template can be omitted to get a default new workbook, given as a boxed XlWBATemplate
        /// value to get a single-sheet workbook of that kind, or given as a file path to use as a
        /// template; LCIDConversion(1) adds the locale id after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(181)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Excel.Workbook Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Template);
        
        /// <summary>
        /// Only Filename is required, passed as a BSTR, and the fourteen optional VARIANTs follow
        /// in unmanaged order, so positional arguments must keep that order while named arguments
        /// may skip any of them. LCIDConversion(15) adds the locale id after all fifteen
        /// parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1923)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Excel.Workbook Open([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object UpdateLinks, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReadOnly, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Password, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object WriteResPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Origin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Delimiter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Editable, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Notify, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Converter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddToMru, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Local, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object CorruptLoad);
    }
    
    /// <summary>
    /// Defined-name collection reached only through IDispatch; DefaultMember names _Default as the
    /// member used when the collection is indexed late-bound.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("_Default")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("000208B8-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Names : System.Collections.IEnumerable {
        
        /// <summary>
        /// Dispatch id 0 makes this the collection's default member. Supply exactly one of Index,
        /// IndexLocal or RefersTo to look up a Name: a position, a name in the user's language, or
        /// a reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Excel.Name _Default([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object IndexLocal, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object RefersTo);
        
        /// <summary>
        /// Redeclared with new so that enumeration goes through this dispatch id; the custom
        /// marshaler wraps the COM enumerator as an IEnumerator, which lets foreach visit each
        /// Name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// One defined name; every one of its members is late-bound through IDispatch.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("_Default")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("000208B9-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Name {
        
        /// <summary>
        /// Dispatch id 0 makes this string the object's default value, returned as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string _Default {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Name text in the user's language; it is writable, so renaming goes through this setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(937)]
        string NameLocal {
            [System.Runtime.InteropServices.DispIdAttribute(937)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(937)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// What the name refers to, in the user's language and formula notation; separators and
        /// function names therefore vary by locale, so a parser may meet a semicolon where it
        /// expects a comma.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(939)]
        object RefersToLocal {
            [System.Runtime.InteropServices.DispIdAttribute(939)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(939)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }
}
