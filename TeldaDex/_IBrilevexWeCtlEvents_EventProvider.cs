/*
 * Bridges .NET event subscriptions to a COM connection point: the object given to the constructor
 * is used as an IConnectionPointContainer, and the first add_ call looks up one connection point
 * through Init. Each add_ call makes a fresh sink helper, advises it, stores the returned cookie
 * and one delegate on it, and appends it to a list shared by every event kind. Each remove_ call
 * finds the first helper holding an equal delegate for its own event, unadvises it by cookie and
 * drops it. When that was the last helper, the connection point is released and both fields go
 * null, so a later add_ runs Init again. Every add_ and remove_ method locks the instance, so the
 * list and the connection point change together.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace TeldaDex
{
	internal sealed partial class _IBrilevexWeCtlEvents_EventProvider : 
		_IBrilevexWeCtlEvents_Event, 
		IDisposable 
	{

		/// <summary>
		/// Set once by the constructor and read only by Init, which asks it for the connection
		/// point each time setup runs again.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one helper for each successful add_ call, across all event kinds, in subscription
		/// order. It is null before the first add_ and again after the last helper is removed, and
		/// Init recreates it empty.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Also serves as the setup flag: add_ methods call Init while it is null, and remove_
		/// methods set it back to null when they take out the last helper.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface whose identifier is built from the
		/// byte array below, and starts an empty helper list. It is called only from add_ methods,
		/// inside the instance lock, while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint aConnectionPoint ;

			Guid tmpguid = new Guid(new byte[] {0xBE,0xC1,0xF8,0x18,0xE7,0xE6,0x9D,0x4E,0xB0,0x74,0x67,0x2F,0x58,0x49,0x73,0xDB});
			// A failed lookup surfaces as an exception from the interop call. m_ConnectionPoint
			// then stays null, so the next add_ tries the lookup again.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out aConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint)aConnectionPoint;
			// A new list is made on each Init. Init runs only while the connection point is null,
			// and remove_ clears the connection point and the list together, so no advised helper
			// is dropped here.
			m_aEventSinkHelpers = new ArrayList();
		}

		
		/// <summary>
		/// Subscribes one OnCommand handler through its own sink helper. The helper is advised
		/// first, then given its cookie and handler, and only then stored, so an exception from
		/// Advise leaves the list unchanged.
		/// </summary>
		public void add_OnCommand (_IBrilevexWeCtlEvents_OnCommandEventHandler handler)
		{
			// The same instance lock guards every add_ and remove_ method, because they all share
			// the list and the connection point. It keeps the Init check, the Advise call and the
			// append as one step.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					// Setup is lazy: no connection point is looked up until the first handler of
					// any event is added.
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				// Each handler gets its own advise, so three subscriptions on this provider mean
				// three sinks and three cookies. A null handler is advised too, but no remove_
				// call can match it later, because matching requires a non-null delegate.
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				// Unadvise needs this cookie later, and it is kept on the helper instead of in a
				// separate table.
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnCommandDelegate = handler;
				// Adding the same delegate twice creates two helpers. Each remove_ call takes out
				// only the first match, so two removals are needed to stop both.
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes the first helper whose OnCommand delegate equals handler under
		/// Delegate.Equals, so a separate delegate built from the same method and target also
		/// matches. If nothing matches, or nothing was ever added, the method changes nothing.
		/// </summary>
		public void remove_OnCommand (_IBrilevexWeCtlEvents_OnCommandEventHandler handler)
		{
			lock (this)
			{
				// Null here means no add_ has run yet, or the last helper has already been
				// removed.
				if (m_aEventSinkHelpers != null)
				{
					// The count is read before removal, so helperNum == 1 below means the list has
					// just become empty. For example, with one OnCommand and one OnKeyDown helper,
					// removing OnCommand sees 2 and keeps the connection; removing OnKeyDown next
					// sees 1 and releases it.
					int helperNum = m_aEventSinkHelpers.Count;
					
					// Helpers for every event share this list. The null check below skips helpers
					// whose OnCommand field was never set, which is the case for helpers made by
					// the other add_ methods.
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnCommandDelegate != null)  && aSinkHelper.m_OnCommandDelegate.Equals(handler))
						{
							// Removing by index inside the loop does no harm, because the loop
							// breaks right after, so the shifted indexes are never read.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								// Release happens only when no helper of any event is left. The
								// next add_ then finds m_ConnectionPoint null and runs Init for a
								// new connection point and list.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							// Only one helper is removed per call, even when several match.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Follows the same advise-then-record order, storing handler in the helper's OnKeyDown
		/// field. An OnKeyDown helper counts in the shared list, so it keeps the connection alive
		/// after every OnCommand handler is gone.
		/// </summary>
		public void add_OnKeyDown (_IBrilevexWeCtlEvents_OnKeyDownEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnKeyDownDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Matches only on the OnKeyDown field, so helpers for other events are skipped even when
		/// they sit earlier in the list.
		/// </summary>
		public void remove_OnKeyDown (_IBrilevexWeCtlEvents_OnKeyDownEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					// The loop bound is the count captured before any removal. That is safe here
					// only because a match ends the loop at once.
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnKeyDownDelegate != null)  && aSinkHelper.m_OnKeyDownDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers an OnKeyChar handler. On the very first subscription of any kind, or the first
		/// after the last one was removed, Init runs before Advise.
		/// </summary>
		public void add_OnKeyChar (_IBrilevexWeCtlEvents_OnKeyCharEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnKeyCharDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Scanning starts at index 0, so with duplicate OnKeyChar subscriptions the oldest one is
		/// unadvised first.
		/// </summary>
		public void remove_OnKeyChar (_IBrilevexWeCtlEvents_OnKeyCharEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnKeyCharDelegate != null)  && aSinkHelper.m_OnKeyCharDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// If Advise throws, the exception leaves before the helper is stored. m_ConnectionPoint
		/// stays set from Init, so later calls skip Init.
		/// </summary>
		public void add_OnKeyUp (_IBrilevexWeCtlEvents_OnKeyUpEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnKeyUpDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Trace with list [OnKeyUp A, OnKeyUp A]: the first call removes index 0 with helperNum 2
		/// and keeps the connection. The second sees helperNum 1, removes index 0 and releases the
		/// connection point.
		/// </summary>
		public void remove_OnKeyUp (_IBrilevexWeCtlEvents_OnKeyUpEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnKeyUpDelegate != null)  && aSinkHelper.m_OnKeyUpDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Advise receives the helper as the sink object before its cookie and OnMouseAction
		/// delegate are assigned.
		/// </summary>
		public void add_OnMouseAction (_IBrilevexWeCtlEvents_OnMouseActionEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnMouseActionDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Unadvise is given the cookie that Advise returned for this same helper when it was
		/// added.
		/// </summary>
		public void remove_OnMouseAction (_IBrilevexWeCtlEvents_OnMouseActionEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnMouseActionDelegate != null)  && aSinkHelper.m_OnMouseActionDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores handler in the OnCustomMenu field. Nothing checks whether an equal delegate is
		/// already subscribed.
		/// </summary>
		public void add_OnCustomMenu (_IBrilevexWeCtlEvents_OnCustomMenuEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnCustomMenuDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// When the list holds helpers of other events only, the loop runs to its end without a
		/// match and nothing is unadvised.
		/// </summary>
		public void remove_OnCustomMenu (_IBrilevexWeCtlEvents_OnCustomMenuEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnCustomMenuDelegate != null)  && aSinkHelper.m_OnCustomMenuDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds an OnEditImage subscription. It needs no prior setup call, since it runs Init
		/// itself when the connection point is null.
		/// </summary>
		public void add_OnEditImage (_IBrilevexWeCtlEvents_OnEditImageEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnEditImageDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// After a release both fields are null, so any further remove_ call, for any event,
		/// returns at the null check without touching the connection point.
		/// </summary>
		public void remove_OnEditImage (_IBrilevexWeCtlEvents_OnEditImageEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnEditImageDelegate != null)  && aSinkHelper.m_OnEditImageDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores handler in the OnFileBrowse field of a new helper. The helper joins the same list
		/// as every other event's helpers.
		/// </summary>
		public void add_OnFileBrowse (_IBrilevexWeCtlEvents_OnFileBrowseEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnFileBrowseDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Takes out at most one OnFileBrowse helper. Helpers added with a null delegate stay in
		/// the list, because the null check skips them.
		/// </summary>
		public void remove_OnFileBrowse (_IBrilevexWeCtlEvents_OnFileBrowseEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnFileBrowseDelegate != null)  && aSinkHelper.m_OnFileBrowseDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers an OnImage handler with its own cookie, separate from any other handler on the
		/// same event.
		/// </summary>
		public void add_OnImage (_IBrilevexWeCtlEvents_OnImageEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnImageDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// The equality check is on the delegate, not on the helper, so a caller must pass a
		/// delegate equal to the one given to add_OnImage.
		/// </summary>
		public void remove_OnImage (_IBrilevexWeCtlEvents_OnImageEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnImageDelegate != null)  && aSinkHelper.m_OnImageDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the OnHyperlink field only. OverHyperlink subscriptions use their own field and
		/// their own helpers.
		/// </summary>
		public void add_OnHyperlink (_IBrilevexWeCtlEvents_OnHyperlinkEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnHyperlinkDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Removes one OnHyperlink helper. Helpers added through add_OverHyperlink are never
		/// matched here.
		/// </summary>
		public void remove_OnHyperlink (_IBrilevexWeCtlEvents_OnHyperlinkEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnHyperlinkDelegate != null)  && aSinkHelper.m_OnHyperlinkDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores handler in the OnExtendedTag field after Advise succeeds and a cookie is known.
		/// </summary>
		public void add_OnExtendedTag (_IBrilevexWeCtlEvents_OnExtendedTagEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnExtendedTagDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// The release branch runs when this OnExtendedTag helper was the only entry left across
		/// all events.
		/// </summary>
		public void remove_OnExtendedTag (_IBrilevexWeCtlEvents_OnExtendedTagEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnExtendedTagDelegate != null)  && aSinkHelper.m_OnExtendedTagDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers an IntoTable handler. IntoTable and OutofTable are separate fields, each with
		/// its own add_ and remove_ pair.
		/// </summary>
		public void add_IntoTable (_IBrilevexWeCtlEvents_IntoTableEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_IntoTableDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Matches only on the IntoTable field. Unadvise runs after the list entry is gone, while
		/// the lock is still held.
		/// </summary>
		public void remove_IntoTable (_IBrilevexWeCtlEvents_IntoTableEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_IntoTableDelegate != null)  && aSinkHelper.m_IntoTableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores handler in the OutofTable field of a new helper appended at the end of the list.
		/// </summary>
		public void add_OutofTable (_IBrilevexWeCtlEvents_OutofTableEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OutofTableDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Removing an OutofTable helper from the middle of the list shifts later helpers down by
		/// one. Their cookies are unchanged, so later removals still unadvise the right sink.
		/// </summary>
		public void remove_OutofTable (_IBrilevexWeCtlEvents_OutofTableEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OutofTableDelegate != null)  && aSinkHelper.m_OutofTableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers an IntoCell handler under the shared lock, using the same Init-on-demand check
		/// as the other add_ methods.
		/// </summary>
		public void add_IntoCell (_IBrilevexWeCtlEvents_IntoCellEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_IntoCellDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Finds the first IntoCell helper equal to handler. Passing null matches nothing, because
		/// of the non-null check.
		/// </summary>
		public void remove_IntoCell (_IBrilevexWeCtlEvents_IntoCellEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_IntoCellDelegate != null)  && aSinkHelper.m_IntoCellDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores handler in the OutofCell field. Subscribing to IntoCell and OutofCell with one
		/// object therefore makes two helpers.
		/// </summary>
		public void add_OutofCell (_IBrilevexWeCtlEvents_OutofCellEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OutofCellDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes one OutofCell handler and releases the connection point if it was the last
		/// helper of any kind.
		/// </summary>
		public void remove_OutofCell (_IBrilevexWeCtlEvents_OutofCellEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OutofCellDelegate != null)  && aSinkHelper.m_OutofCellDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers an OnInitCompleted handler. Like every add_, it advises right away, so an
		/// OnInitCompleted subscription keeps the connection point held until it is removed.
		/// </summary>
		public void add_OnInitCompleted (_IBrilevexWeCtlEvents_OnInitCompletedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnInitCompletedDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Removes one OnInitCompleted helper. If the list is null because nothing was added, the
		/// call returns without effect.
		/// </summary>
		public void remove_OnInitCompleted (_IBrilevexWeCtlEvents_OnInitCompletedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnInitCompletedDelegate != null)  && aSinkHelper.m_OnInitCompletedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores handler in the AfterFileLoad field. BeforeFileLoad has a separate field and
		/// separate helpers.
		/// </summary>
		public void add_AfterFileLoad (_IBrilevexWeCtlEvents_AfterFileLoadEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_AfterFileLoadDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Matches only AfterFileLoad helpers. With helperNum 3 and a match at index 2, the helper
		/// is removed and the connection stays open for the two left.
		/// </summary>
		public void remove_AfterFileLoad (_IBrilevexWeCtlEvents_AfterFileLoadEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_AfterFileLoadDelegate != null)  && aSinkHelper.m_AfterFileLoadDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers a BeforeFileLoad handler with its own advise and cookie.
		/// </summary>
		public void add_BeforeFileLoad (_IBrilevexWeCtlEvents_BeforeFileLoadEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_BeforeFileLoadDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Takes out the first BeforeFileLoad helper whose delegate equals handler, then unadvises
		/// it by its stored cookie.
		/// </summary>
		public void remove_BeforeFileLoad (_IBrilevexWeCtlEvents_BeforeFileLoadEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_BeforeFileLoadDelegate != null)  && aSinkHelper.m_BeforeFileLoadDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores handler in the OverHyperlink field of a new helper.
		/// </summary>
		public void add_OverHyperlink (_IBrilevexWeCtlEvents_OverHyperlinkEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OverHyperlinkDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Matches only the OverHyperlink field, so an OnHyperlink helper with an equal delegate
		/// target is left advised.
		/// </summary>
		public void remove_OverHyperlink (_IBrilevexWeCtlEvents_OverHyperlinkEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OverHyperlinkDelegate != null)  && aSinkHelper.m_OverHyperlinkDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers an OnFtpUploadCompleted handler. The helper is appended only after Advise
		/// returns a cookie.
		/// </summary>
		public void add_OnFtpUploadCompleted (_IBrilevexWeCtlEvents_OnFtpUploadCompletedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnFtpUploadCompletedDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Removes one OnFtpUploadCompleted helper. When helperNum was 1, the connection point and
		/// the list are both cleared.
		/// </summary>
		public void remove_OnFtpUploadCompleted (_IBrilevexWeCtlEvents_OnFtpUploadCompletedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnFtpUploadCompletedDelegate != null)  && aSinkHelper.m_OnFtpUploadCompletedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores handler in the OnTabChanged field, following the same Init-if-needed, advise,
		/// record and append order.
		/// </summary>
		public void add_OnTabChanged (_IBrilevexWeCtlEvents_OnTabChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnTabChangedDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Removes at most one OnTabChanged helper per call, scanning from the oldest entry.
		/// </summary>
		public void remove_OnTabChanged (_IBrilevexWeCtlEvents_OnTabChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnTabChangedDelegate != null)  && aSinkHelper.m_OnTabChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers an OnBeforePaste handler with its own sink helper and cookie.
		/// </summary>
		public void add_OnBeforePaste (_IBrilevexWeCtlEvents_OnBeforePasteEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = new _IBrilevexWeCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(aSinkHelper, out cookie);
				aSinkHelper.m_dwCookie = cookie;
				aSinkHelper.m_OnBeforePasteDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first matching OnBeforePaste helper. Releasing here follows the same
		/// last-helper rule as every other remove_ method.
		/// </summary>
		public void remove_OnBeforePaste (_IBrilevexWeCtlEvents_OnBeforePasteEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperNum = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < helperNum; i++)
					{
						_IBrilevexWeCtlEvents_SinkHelper aSinkHelper = (_IBrilevexWeCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_OnBeforePasteDelegate != null)  && aSinkHelper.m_OnBeforePasteDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (helperNum == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps the given object as a connection point container. The cast throws
		/// InvalidCastException if the object does not implement IConnectionPointContainer. No
		/// connection point is looked up until the first add_ call.
		/// </summary>
		public _IBrilevexWeCtlEvents_EventProvider(
			Object obj) 
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) obj;
		}

		/// <summary>
		/// Runs Finalize directly, then tells the garbage collector to skip the finalizer, so that
		/// work does not run a second time for this instance.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
