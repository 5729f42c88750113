/*
 * Keeps an ordered list of CCustomerMessage objects and makes sure each has a GUID-based ID that
 * no other message in the list shares. Add is the single entry point: both LoadFromData overloads
 * go through it, so loaded messages with an empty or repeated ID are given a fresh one. AddToData
 * writes the list back out as "Message" child elements, and Delete, MessageWithID and
 * MessageAtIndex look items up by ID or by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

using PelviMexUtilities;
using TalsaRia;
using MessageBox = System.Windows.Forms.MessageBox;

namespace DalnoTra
{
	public class CCustomerMessageList : IDisposable
	{
		/// <summary>
		/// Holds only CCustomerMessage objects, so the casts in every member are expected to
		/// succeed; after Dispose it is null.
		/// </summary>
		private ArrayList mData;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public CCustomerMessageList()
		{
			mData = new ArrayList();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public string UniqueMessageID()
		{
			string RetVal;
			bool IDIsUnique;
			Guid IDGuid;

			IDGuid = Guid.NewGuid();
			RetVal = IDGuid.ToString();
			IDIsUnique = false;

			// After a collision the new GUID must be checked against the whole list again, so the
			// scan restarts from the first message.
			while (!IDIsUnique)
			{
				IDIsUnique = true;
				foreach (CCustomerMessage TestMessage in mData)
				{
					if (((string)(TestMessage.UniqueID)).Equals((string)(RetVal)))
					{
						IDGuid = Guid.NewGuid();
						RetVal = IDGuid.ToString();
						IDIsUnique = false;
						break;
					}
				}
			}

			return RetVal;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public CCustomerMessage MessageWithID(string ID)
		{
			foreach (CCustomerMessage CheckMessage in mData)
			{
				if (ID.Equals(CheckMessage.UniqueID))
				{
					return CheckMessage;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the index to select next: the removed item's old index if an item followed it,
		/// otherwise 0. With three items, deleting index 1 returns 1, which now holds the former
		/// third item; deleting index 2 returns 0. A message not in the list also returns 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public int Delete(CCustomerMessage Message)
		{
			int index;
			CCustomerMessage ThisMessage;
			int RetVal;

			for (index = 0; index < mData.Count; index++)
			{
				ThisMessage = mData[index] as CCustomerMessage;
				if (((string)(ThisMessage.UniqueID)).Equals((string)(Message.UniqueID)))
				{
					RetVal = -1;
					if (index >= mData.Count - 1)
					{
						RetVal = 0;
					}
					else
					{
						RetVal = index;
					}
					mData.RemoveAt(index);
					return RetVal;
				}
			}

			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public bool LoadFromData(CSimpleXmlElement Element)
		{
			List<CSimpleXmlElement> Messages;
			CCustomerMessage NewMessage;

			// Clearing first means a null element or one with no "Message" children leaves the
			// list empty.
			mData.Clear();

			if (Element != null)
			{
				Messages = Element.GetSimpleXmlElements("Message");
				if (Messages != null)
				{
					foreach (CSimpleXmlElement Message in Messages)
					{
						NewMessage = new CCustomerMessage();
						NewMessage.LoadFromData(Message);
						// Going through Add can change a loaded message's ID when it repeats an
						// earlier one, so IDs read in are not always kept.
						Add(NewMessage);
					}
				}
			}

			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public bool LoadFromData(List<CCustomerMessage> CustomerMessages)
		{
			mData.Clear();
			if (CustomerMessages != null)
			{
				foreach (CCustomerMessage Message in CustomerMessages)
				{
					Add(Message);
				}
			}
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public bool AddToData(CSimpleXmlElement Element)
		{
			CSimpleXmlElement NewMessage;

			foreach (CCustomerMessage Message in mData)
			{
				NewMessage = Element.AddChildElement("Message");
				Message.AddToData(NewMessage);
			}

			return true;
		}

		public int NumberOfMessages
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   get
			{
				return mData.Count;
			}
		}

		/// <summary>
		/// Null is ignored. The passed object itself is given a new ID when its ID is already in
		/// use or is the empty string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public void Add(CCustomerMessage Data)
		{
			CCustomerMessage OldData;

			if (Data != null)
			{
				OldData = MessageWithID((string)(Data.UniqueID));
				if (OldData != null)
				{
					Data.SetUniqueID(UniqueMessageID());
				}
				else if (Data.UniqueID == "")
				{
					Data.SetUniqueID(UniqueMessageID());
				}
				mData.Add(Data);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public void RemoveEmptyMessages()
		{
			bool EmptyFound;
			int ItemIndex;

			EmptyFound = true;
			while (EmptyFound)
			{
				EmptyFound = false;
				// Each removal shifts later items down, so the scan starts over after every hit.
				// Only an exact empty string counts as empty; a null Message is kept.
				for (ItemIndex = 0; ItemIndex < mData.Count; ItemIndex++)
				{
					if (((CCustomerMessage)mData[ItemIndex]).Message == "")
					{
						EmptyFound = true;
						mData.RemoveAt(ItemIndex);
						break;
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public CCustomerMessage MessageAtIndex(int Index)
		{
			// Only the upper bound is checked here; a negative index reaches ArrayList, which
			// throws ArgumentOutOfRangeException.
			if (Index >= NumberOfMessages)
			{
				MessageBox.Show("Message Index too large");
				return null;
			}
			return (CCustomerMessage)mData[Index];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public void Dispose()
		{
			mData.Clear();
			// After this, any other member would dereference null, so the object must not be used
			// again.
			mData = null;
		}

	}
}
