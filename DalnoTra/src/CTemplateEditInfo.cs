/*
 * Tracks the editing state of one document template: its file name, the form name and item type
 * derived from that name through TalsaRia.CTemplateFiles, whether it is a standard template or was
 * just copied from one, the last loaded XML element, and two stacks of XML elements for undo and
 * redo. The constructor sets the item type from the file name once, while the FileName setter
 * re-derives only the form name. Both stacks keep their newest entry at index 0, so the Add
 * methods push onto the front and the Pop methods take from it. Pushing an undo entry leaves the
 * redo stack alone until ClearRedo is called.
 */
namespace DalnoTra
{
	public partial class CTemplateEditInfo
	{
		/// <summary>
		/// Undo history with the newest snapshot at index 0; AddUndo, PopUndo and ClearUndoRedo
		/// change it.
		/// </summary>
		private System.Collections.Generic.List<SliQUtilities.CSimpleXmlElement> undoStack;
		private System.Collections.Generic.List<SliQUtilities.CSimpleXmlElement> redoStack;
		private SliQUtilities.CSimpleXmlElement lastLoad;
		private bool justCopiedFromStandard;
		/// <summary>
		/// Set in the constructor from the file name; ItemType has no setter and the FileName
		/// setter does not refresh it, so after a rename it still reflects the first name.
		/// </summary>
		private CTemplateEditInfo.T_ITEM_TYPE itemType;
		private string formName;
		private string fileName;
		/// <summary>
		/// Starts true in the constructor; StandardTemplate reads and sets it.
		/// </summary>
		private bool standardTemplate;
		
		public bool StandardTemplate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return standardTemplate;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				standardTemplate = value;
			}
		}
		
		public bool JustCopiedFromStandard
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return justCopiedFromStandard;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				justCopiedFromStandard = value;
			}
		}
		
		public string FormName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return formName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				formName = value;
			}
		}
		
		public string FileName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return fileName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Keeps formName in step with the new name; itemType is left as the constructor
				// set it.
				fileName = value;
				formName = (string)GetFormName(fileName);
			}
		}
		
		/// <summary>
		/// Tests the name against each template kind in a fixed order and returns the first match,
		/// so a name accepted by both IsInvoiceFile and IsInvoiceRemFile yields TEMPLATE_INVOICE. A
		/// name that matches none of the six checks falls through to
		/// TEMPLATE_STATEMENT_WITH_REMITTANCE rather than failing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private CTemplateEditInfo.T_ITEM_TYPE GetItemType(string e)
		{
			if(IsInvoiceFile(e))
			{
				return CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_INVOICE;
			}
			if(IsInvoiceRemFile(e))
			{
				return CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_INVOICE_WITH_REMITTANCE;
			}
			if(IsQuoteFile(e))
			{
				return CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_QUOTE;
			}
			if(IsCreditNoteFile(e))
			{
				return CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_CREDIT_NOTE;
			}
			if(IsDeliveryNoteFile(e))
			{
				return CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_DELIVERY_NOTE;
			}
			if(IsStatementFile(e))
			{
				return CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_STATEMENT;
			}
			return CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_STATEMENT_WITH_REMITTANCE;
		}
		
		public CTemplateEditInfo.T_ITEM_TYPE ItemType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return itemType;
			}
		}
		
		public SliQUtilities.CSimpleXmlElement LastLoad
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return lastLoad;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				lastLoad = value;
			}
		}
		
		/// <summary>
		/// True while at least one undo snapshot is stored, that is, while PopUndo would return a
		/// non-null element.
		/// </summary>
		public bool UndoAvailable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return !(CountOf(undoStack) == 0);
			}
		}
		
		/// <summary>
		/// True while at least one redo snapshot is stored.
		/// </summary>
		public bool RedoAvailable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return !(CountOf(redoStack) == 0);
			}
		}
		
		/// <summary>
		/// Pushes a snapshot on top of the undo stack by inserting at index 0, which shifts older
		/// entries back; the redo stack is not touched here, so clearing redo after a new edit is
		/// left to ClearRedo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddUndo(SliQUtilities.CSimpleXmlElement Element)
		{
			undoStack.Insert(0, Element);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearRedo()
		{
			ClearList(redoStack);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddRedo(SliQUtilities.CSimpleXmlElement Element)
		{
			redoStack.Insert(0, Element);
		}
		
		/// <summary>
		/// Removes and returns the newest undo snapshot from index 0, or returns null instead of
		/// throwing when the stack is empty; for example, after AddUndo(a) then AddUndo(b), the
		/// first call returns b and the second returns a.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SliQUtilities.CSimpleXmlElement PopUndo()
		{
			if(CountOf(undoStack) == 0)
			{
				return null;
			}
			SliQUtilities.CSimpleXmlElement e = undoStack[0];
			RemoveAtIndex(undoStack, 0);
			return e;
		}
		
		/// <summary>
		/// Mirrors PopUndo for the redo stack: newest first, null when empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SliQUtilities.CSimpleXmlElement PopRedo()
		{
			if(CountOf(redoStack) == 0)
			{
				return null;
			}
			SliQUtilities.CSimpleXmlElement e = redoStack[0];
			RemoveAtIndex(redoStack, 0);
			return e;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearUndoRedo()
		{
			ClearList(redoStack);
			ClearList(undoStack);
		}
		
		/// <summary>
		/// InitializeRuntime runs before any field is set. Defaults for the names and
		/// standardTemplate are written first, then the item type, copy flag, file name and form
		/// name are taken from the arguments. These fields are assigned directly, so the FileName
		/// setter does not run here. A new instance starts with empty undo and redo stacks and
		/// StandardTemplate true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CTemplateEditInfo(string FileName, bool JustCopiedFromStandard)
		{
			InitializeRuntime();
			undoStack = new System.Collections.Generic.List<SliQUtilities.CSimpleXmlElement>();
			redoStack = new System.Collections.Generic.List<SliQUtilities.CSimpleXmlElement>();
			formName = "";
			fileName = "";
			standardTemplate = true;
			InitializeTemplateState(this);
			itemType = GetItemType(FileName);
			justCopiedFromStandard = JustCopiedFromStandard;
			fileName = FileName;
			formName = (string)GetFormName(FileName);
		}
		
		/// <summary>
		/// Casts the argument to string and defers to TalsaRia.CTemplateFiles.FormName; a
		/// non-string argument throws InvalidCastException, while null passes the cast unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFormName(object e)
		{
			return TalsaRia.CTemplateFiles.FormName((string)e);
		}
		
		/// <summary>
		/// Each of these checks casts its argument to string and returns the matching
		/// TalsaRia.CTemplateFiles test; GetItemType calls them in a fixed order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsInvoiceFile(object e)
		{
			return TalsaRia.CTemplateFiles.IsInvoiceFile((string)e);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsInvoiceRemFile(object e)
		{
			return TalsaRia.CTemplateFiles.IsInvoiceRemFile((string)e);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsQuoteFile(object e)
		{
			return TalsaRia.CTemplateFiles.IsQuoteFile((string)e);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsCreditNoteFile(object e)
		{
			return TalsaRia.CTemplateFiles.IsCreditNoteFile((string)e);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsDeliveryNoteFile(object e)
		{
			return TalsaRia.CTemplateFiles.IsDeliveryNoteFile((string)e);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsStatementFile(object e)
		{
			return TalsaRia.CTemplateFiles.IsStatementFile((string)e);
		}
		
		/// <summary>
		/// These list helpers cast their argument to the element list type, so any other object
		/// throws InvalidCastException; CountOf backs UndoAvailable, RedoAvailable and the empty
		/// checks in the Pop methods.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CountOf(object e)
		{
			return ((System.Collections.Generic.List<SliQUtilities.CSimpleXmlElement>)e).Count;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearList(object e)
		{
			((System.Collections.Generic.List<SliQUtilities.CSimpleXmlElement>)e).Clear();
		}

		/// <summary>
		/// RemoveAt throws ArgumentOutOfRangeException for an index outside the list, which is why
		/// PopUndo and PopRedo check the count before removing index 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RemoveAtIndex(object e, int f)
		{
			((System.Collections.Generic.List<SliQUtilities.CSimpleXmlElement>)e).RemoveAt(f);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			u.bt.yvq();
		}

		private static void InitializeTemplateState(CTemplateEditInfo Instance) { }
		
		/// <summary>
		/// Values are numbered 0 to 6 in declaration order; GetItemType returns the last one as its
		/// fallback.
		/// </summary>
		public enum T_ITEM_TYPE : int
		{
			TEMPLATE_INVOICE,
			TEMPLATE_INVOICE_WITH_REMITTANCE,
			TEMPLATE_QUOTE,
			TEMPLATE_CREDIT_NOTE,
			TEMPLATE_DELIVERY_NOTE,
			TEMPLATE_STATEMENT,
			TEMPLATE_STATEMENT_WITH_REMITTANCE
		}
	}
}
