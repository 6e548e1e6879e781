/*
 * Hosts an ActiveX player control in Windows Forms. AxPlayer derives from AxHost, gets the
 * control's IPlayer interface in AttachInterfaces, and passes each public method on to that
 * interface after checking that it is present. Events flow the other way: CreateSink registers an
 * AxPlayerEventMulticaster as the sink for the control's _IPlayerEvents connection point, and the
 * internal RaiseOn methods invoke whatever .NET handlers were attached through the matching public
 * events. The ocx field is the shared state: until AttachInterfaces stores it, every wrapper
 * method throws and the sink cannot be connected. The _IPlayerEvents_*Event classes in the second
 * namespace block only carry event data to handlers.
 */
namespace AxAPlayerUILib {
    
    
    /// <summary>
    /// DesignTimeVisible lets the Windows Forms designer show the control, and DefaultEvent makes
    /// OnMessage the event the designer wires up on a double-click. ClsidAttribute records the COM
    /// class id, which is the same id the constructor passes to AxHost.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultEvent("OnMessage")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{23a860e9-0c41-4e01-9206-d3fc0e413645}")]
    public class AxPlayer : System.Windows.Forms.AxHost {
        /// <summary>
        /// Typed reference to the hosted COM object. It stays null until AttachInterfaces casts
        /// GetOcx() to IPlayer, and every wrapper method below tests it before calling through.
        /// </summary>
        private APlayerUILib.IPlayer ocx;
        /// <summary>
        /// Sink object built in CreateSink with a reference back to this control. It is the object
        /// the control's event connection point calls into.
        /// </summary>
        private AxPlayerEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection handle returned when CreateSink advises the control's connection point.
        /// DetachSink calls Disconnect on it, and it stays null if CreateSink failed before
        /// assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// One private backing delegate per public event. Null means no subscribers; the add and
        /// remove accessors swap it atomically, and the matching RaiseOn method tests it for null
        /// before invoking.
        /// </summary>
        private _IPlayerEvents_OnMessageEventHandler _IPlayerEvents_OnMessageEvent;
        private _IPlayerEvents_OnStateChangedEventHandler _IPlayerEvents_OnStateChangedEvent;
        /// <summary>
        /// A plain EventHandler, because OnOpenSucceeded hands its handlers only an EventArgs and
        /// has no payload class of its own.
        /// </summary>
        private System.EventHandler _IPlayerEvents_OnOpenSucceededEvent;
        private _IPlayerEvents_OnSeekCompletedEventHandler _IPlayerEvents_OnSeekCompletedEvent;
        private _IPlayerEvents_OnBufferEventHandler _IPlayerEvents_OnBufferEvent;
        /// <summary>
        /// Also a plain EventHandler: OnVideoSizeChanged carries no data beyond sender and
        /// EventArgs, so handlers must query the control for new sizes themselves.
        /// </summary>
        private System.EventHandler _IPlayerEvents_OnVideoSizeChangedEvent;
        private _IPlayerEvents_OnDownloadCodecEventHandler _IPlayerEvents_OnDownloadCodecEvent;
        private _IPlayerEvents_OnFlashReadyStateChangeEventHandler _IPlayerEvents_OnFlashReadyStateChangeEvent;
        private _IPlayerEvents_OnFlashProgressEventHandler _IPlayerEvents_OnFlashProgressEvent;
        private _IPlayerEvents_OnFlashCommandEventHandler _IPlayerEvents_OnFlashCommandEvent;
        private _IPlayerEvents_OnFlashCallEventHandler _IPlayerEvents_OnFlashCallEvent;
        private _IPlayerEvents_OnDocumentCompleteEventHandler _IPlayerEvents_OnDocumentCompleteEvent;
        private _IPlayerEvents_OnPictureLBtnDownEventHandler _IPlayerEvents_OnPictureLBtnDownEvent;
        /// <summary>
        /// Only records the class id. AxHost creates the actual ActiveX instance later, so ocx is
        /// still null when this constructor returns and wrapper methods cannot be called yet.
        /// </summary>
        public AxPlayer() : 
                base("23a860e9-0c41-4e01-9206-d3fc0e413645") {
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnMessageEvent holding nMessage, wParam and lParam. The
        /// add and remove accessors below update the backing field without locks, so subscriptions
        /// from different threads cannot overwrite each other.
        /// </summary>
        public event _IPlayerEvents_OnMessageEventHandler OnMessage {
            // Lock-free add: take a snapshot of the field, build the combined list, and store it
            // only if the field still holds the snapshot.
            add {
                _IPlayerEvents_OnMessageEventHandler _IPlayerEvents_OnMessageEventHandler;
                // Initial snapshot. The loop replaces it with the field's current value each time
                // another thread got in first.
                _IPlayerEvents_OnMessageEventHandler _IPlayerEvents_OnMessageEventHandler2 = this._IPlayerEvents_OnMessageEvent;
                do {
                    _IPlayerEvents_OnMessageEventHandler = _IPlayerEvents_OnMessageEventHandler2;
                    // Delegate.Combine with a null snapshot returns value itself, and with a null
                    // value it returns the snapshot unchanged. So the first subscriber needs no
                    // special case, and adding null changes nothing.
                    _IPlayerEvents_OnMessageEventHandler _IPlayerEvents_OnMessageEventHandler3 = ((_IPlayerEvents_OnMessageEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnMessageEventHandler, value)));
                    // CompareExchange writes the new list only if the field still equals the
                    // snapshot, and it always returns what the field held. Example: the field
                    // holds A and this thread adds B while another adds C. If C lands first, this
                    // call returns A+C rather than A, the loop retries from A+C, and the final
                    // list is A+C+B.
                    _IPlayerEvents_OnMessageEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnMessageEvent, _IPlayerEvents_OnMessageEventHandler3, _IPlayerEvents_OnMessageEventHandler);
                }
                while ((_IPlayerEvents_OnMessageEventHandler2 != _IPlayerEvents_OnMessageEventHandler));
            }
            // Lock-free remove, using the same snapshot-and-retry loop as add.
            remove {
                _IPlayerEvents_OnMessageEventHandler _IPlayerEvents_OnMessageEventHandler;
                _IPlayerEvents_OnMessageEventHandler _IPlayerEvents_OnMessageEventHandler2 = this._IPlayerEvents_OnMessageEvent;
                do {
                    _IPlayerEvents_OnMessageEventHandler = _IPlayerEvents_OnMessageEventHandler2;
                    // Delegate.Remove drops the last occurrence of value. For A+B+A, removing A
                    // leaves A+B. If value was never added the list is returned unchanged, and
                    // removing the only handler yields null, which RaiseOnOnMessage treats as no
                    // subscribers.
                    _IPlayerEvents_OnMessageEventHandler _IPlayerEvents_OnMessageEventHandler3 = ((_IPlayerEvents_OnMessageEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnMessageEventHandler, value)));
                    // If another thread changed the field since the snapshot, the removal is
                    // retried against the newer list so that thread's change is kept.
                    _IPlayerEvents_OnMessageEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnMessageEvent, _IPlayerEvents_OnMessageEventHandler3, _IPlayerEvents_OnMessageEventHandler);
                }
                while ((_IPlayerEvents_OnMessageEventHandler2 != _IPlayerEvents_OnMessageEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnStateChangedEvent carrying the previous and the new
        /// state as ints. Subscription uses the same compare-and-swap loop as OnMessage.
        /// </summary>
        public event _IPlayerEvents_OnStateChangedEventHandler OnStateChanged {
            add {
                _IPlayerEvents_OnStateChangedEventHandler _IPlayerEvents_OnStateChangedEventHandler;
                _IPlayerEvents_OnStateChangedEventHandler _IPlayerEvents_OnStateChangedEventHandler2 = this._IPlayerEvents_OnStateChangedEvent;
                do {
                    _IPlayerEvents_OnStateChangedEventHandler = _IPlayerEvents_OnStateChangedEventHandler2;
                    // Combine appends, so handlers run in the order they were added.
                    _IPlayerEvents_OnStateChangedEventHandler _IPlayerEvents_OnStateChangedEventHandler3 = ((_IPlayerEvents_OnStateChangedEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnStateChangedEventHandler, value)));
                    _IPlayerEvents_OnStateChangedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnStateChangedEvent, _IPlayerEvents_OnStateChangedEventHandler3, _IPlayerEvents_OnStateChangedEventHandler);
                }
                while ((_IPlayerEvents_OnStateChangedEventHandler2 != _IPlayerEvents_OnStateChangedEventHandler));
            }
            // Removing a handler that is not subscribed leaves the list unchanged and the loop
            // ends after one pass.
            remove {
                _IPlayerEvents_OnStateChangedEventHandler _IPlayerEvents_OnStateChangedEventHandler;
                _IPlayerEvents_OnStateChangedEventHandler _IPlayerEvents_OnStateChangedEventHandler2 = this._IPlayerEvents_OnStateChangedEvent;
                do {
                    _IPlayerEvents_OnStateChangedEventHandler = _IPlayerEvents_OnStateChangedEventHandler2;
                    _IPlayerEvents_OnStateChangedEventHandler _IPlayerEvents_OnStateChangedEventHandler3 = ((_IPlayerEvents_OnStateChangedEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnStateChangedEventHandler, value)));
                    // A mismatch between the returned value and the snapshot means a concurrent
                    // change happened, so the loop runs again.
                    _IPlayerEvents_OnStateChangedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnStateChangedEvent, _IPlayerEvents_OnStateChangedEventHandler3, _IPlayerEvents_OnStateChangedEventHandler);
                }
                while ((_IPlayerEvents_OnStateChangedEventHandler2 != _IPlayerEvents_OnStateChangedEventHandler));
            }
        }
        /// <summary>
        /// OnOpenSucceeded subscribers get only sender and EventArgs, as the EventHandler field
        /// type shows. Subscription uses the same atomic pattern as the events above.
        /// </summary>
        public event System.EventHandler OnOpenSucceeded {
            add {
                System.EventHandler _IPlayerEvents_OnOpenSucceededEventHandler;
                System.EventHandler _IPlayerEvents_OnOpenSucceededEventHandler2 = this._IPlayerEvents_OnOpenSucceededEvent;
                do {
                    _IPlayerEvents_OnOpenSucceededEventHandler = _IPlayerEvents_OnOpenSucceededEventHandler2;
                    // The cast back to EventHandler is needed because Delegate.Combine returns the
                    // base Delegate type.
                    System.EventHandler _IPlayerEvents_OnOpenSucceededEventHandler3 = ((System.EventHandler)(System.Delegate.Combine(_IPlayerEvents_OnOpenSucceededEventHandler, value)));
                    _IPlayerEvents_OnOpenSucceededEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnOpenSucceededEvent, _IPlayerEvents_OnOpenSucceededEventHandler3, _IPlayerEvents_OnOpenSucceededEventHandler);
                }
                while ((_IPlayerEvents_OnOpenSucceededEventHandler2 != _IPlayerEvents_OnOpenSucceededEventHandler));
            }
            // Removing the last handler sets the field back to null.
            remove {
                System.EventHandler _IPlayerEvents_OnOpenSucceededEventHandler;
                System.EventHandler _IPlayerEvents_OnOpenSucceededEventHandler2 = this._IPlayerEvents_OnOpenSucceededEvent;
                do {
                    _IPlayerEvents_OnOpenSucceededEventHandler = _IPlayerEvents_OnOpenSucceededEventHandler2;
                    System.EventHandler _IPlayerEvents_OnOpenSucceededEventHandler3 = ((System.EventHandler)(System.Delegate.Remove(_IPlayerEvents_OnOpenSucceededEventHandler, value)));
                    _IPlayerEvents_OnOpenSucceededEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnOpenSucceededEvent, _IPlayerEvents_OnOpenSucceededEventHandler3, _IPlayerEvents_OnOpenSucceededEventHandler);
                }
                while ((_IPlayerEvents_OnOpenSucceededEventHandler2 != _IPlayerEvents_OnOpenSucceededEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnSeekCompletedEvent holding a single nPosition int.
        /// </summary>
        public event _IPlayerEvents_OnSeekCompletedEventHandler OnSeekCompleted {
            add {
                _IPlayerEvents_OnSeekCompletedEventHandler _IPlayerEvents_OnSeekCompletedEventHandler;
                _IPlayerEvents_OnSeekCompletedEventHandler _IPlayerEvents_OnSeekCompletedEventHandler2 = this._IPlayerEvents_OnSeekCompletedEvent;
                do {
                    _IPlayerEvents_OnSeekCompletedEventHandler = _IPlayerEvents_OnSeekCompletedEventHandler2;
                    // Builds the candidate list from the snapshot; nothing is visible to other
                    // threads until CompareExchange succeeds.
                    _IPlayerEvents_OnSeekCompletedEventHandler _IPlayerEvents_OnSeekCompletedEventHandler3 = ((_IPlayerEvents_OnSeekCompletedEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnSeekCompletedEventHandler, value)));
                    _IPlayerEvents_OnSeekCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnSeekCompletedEvent, _IPlayerEvents_OnSeekCompletedEventHandler3, _IPlayerEvents_OnSeekCompletedEventHandler);
                }
                while ((_IPlayerEvents_OnSeekCompletedEventHandler2 != _IPlayerEvents_OnSeekCompletedEventHandler));
            }
            // Same retrying removal as the other events.
            remove {
                _IPlayerEvents_OnSeekCompletedEventHandler _IPlayerEvents_OnSeekCompletedEventHandler;
                _IPlayerEvents_OnSeekCompletedEventHandler _IPlayerEvents_OnSeekCompletedEventHandler2 = this._IPlayerEvents_OnSeekCompletedEvent;
                do {
                    _IPlayerEvents_OnSeekCompletedEventHandler = _IPlayerEvents_OnSeekCompletedEventHandler2;
                    _IPlayerEvents_OnSeekCompletedEventHandler _IPlayerEvents_OnSeekCompletedEventHandler3 = ((_IPlayerEvents_OnSeekCompletedEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnSeekCompletedEventHandler, value)));
                    _IPlayerEvents_OnSeekCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnSeekCompletedEvent, _IPlayerEvents_OnSeekCompletedEventHandler3, _IPlayerEvents_OnSeekCompletedEventHandler);
                }
                while ((_IPlayerEvents_OnSeekCompletedEventHandler2 != _IPlayerEvents_OnSeekCompletedEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnBufferEvent whose only field is nPercent. Subscription
        /// is thread-safe in the same way as above.
        /// </summary>
        public event _IPlayerEvents_OnBufferEventHandler OnBuffer {
            add {
                _IPlayerEvents_OnBufferEventHandler _IPlayerEvents_OnBufferEventHandler;
                _IPlayerEvents_OnBufferEventHandler _IPlayerEvents_OnBufferEventHandler2 = this._IPlayerEvents_OnBufferEvent;
                do {
                    _IPlayerEvents_OnBufferEventHandler = _IPlayerEvents_OnBufferEventHandler2;
                    _IPlayerEvents_OnBufferEventHandler _IPlayerEvents_OnBufferEventHandler3 = ((_IPlayerEvents_OnBufferEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnBufferEventHandler, value)));
                    // Publishes the new list only if no other thread changed the field in between.
                    _IPlayerEvents_OnBufferEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnBufferEvent, _IPlayerEvents_OnBufferEventHandler3, _IPlayerEvents_OnBufferEventHandler);
                }
                while ((_IPlayerEvents_OnBufferEventHandler2 != _IPlayerEvents_OnBufferEventHandler));
            }
            // Removal works the same way; removing an absent handler is a no-op.
            remove {
                _IPlayerEvents_OnBufferEventHandler _IPlayerEvents_OnBufferEventHandler;
                _IPlayerEvents_OnBufferEventHandler _IPlayerEvents_OnBufferEventHandler2 = this._IPlayerEvents_OnBufferEvent;
                do {
                    _IPlayerEvents_OnBufferEventHandler = _IPlayerEvents_OnBufferEventHandler2;
                    _IPlayerEvents_OnBufferEventHandler _IPlayerEvents_OnBufferEventHandler3 = ((_IPlayerEvents_OnBufferEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnBufferEventHandler, value)));
                    _IPlayerEvents_OnBufferEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnBufferEvent, _IPlayerEvents_OnBufferEventHandler3, _IPlayerEvents_OnBufferEventHandler);
                }
                while ((_IPlayerEvents_OnBufferEventHandler2 != _IPlayerEvents_OnBufferEventHandler));
            }
        }
        /// <summary>
        /// OnVideoSizeChanged uses EventHandler like OnOpenSucceeded, so there is no payload object
        /// for it in the second namespace block.
        /// </summary>
        public event System.EventHandler OnVideoSizeChanged {
            add {
                System.EventHandler _IPlayerEvents_OnVideoSizeChangedEventHandler;
                System.EventHandler _IPlayerEvents_OnVideoSizeChangedEventHandler2 = this._IPlayerEvents_OnVideoSizeChangedEvent;
                do {
                    _IPlayerEvents_OnVideoSizeChangedEventHandler = _IPlayerEvents_OnVideoSizeChangedEventHandler2;
                    // Combine tolerates a null snapshot, which is the state before anyone
                    // subscribes.
                    System.EventHandler _IPlayerEvents_OnVideoSizeChangedEventHandler3 = ((System.EventHandler)(System.Delegate.Combine(_IPlayerEvents_OnVideoSizeChangedEventHandler, value)));
                    _IPlayerEvents_OnVideoSizeChangedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnVideoSizeChangedEvent, _IPlayerEvents_OnVideoSizeChangedEventHandler3, _IPlayerEvents_OnVideoSizeChangedEventHandler);
                }
                while ((_IPlayerEvents_OnVideoSizeChangedEventHandler2 != _IPlayerEvents_OnVideoSizeChangedEventHandler));
            }
            // Removal mirrors the add accessor and leaves null once the last handler is gone.
            remove {
                System.EventHandler _IPlayerEvents_OnVideoSizeChangedEventHandler;
                System.EventHandler _IPlayerEvents_OnVideoSizeChangedEventHandler2 = this._IPlayerEvents_OnVideoSizeChangedEvent;
                do {
                    _IPlayerEvents_OnVideoSizeChangedEventHandler = _IPlayerEvents_OnVideoSizeChangedEventHandler2;
                    System.EventHandler _IPlayerEvents_OnVideoSizeChangedEventHandler3 = ((System.EventHandler)(System.Delegate.Remove(_IPlayerEvents_OnVideoSizeChangedEventHandler, value)));
                    _IPlayerEvents_OnVideoSizeChangedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnVideoSizeChangedEvent, _IPlayerEvents_OnVideoSizeChangedEventHandler3, _IPlayerEvents_OnVideoSizeChangedEventHandler);
                }
                while ((_IPlayerEvents_OnVideoSizeChangedEventHandler2 != _IPlayerEvents_OnVideoSizeChangedEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnDownloadCodecEvent carrying one string, strCodecPath,
        /// exactly as the raiser passed it.
        /// </summary>
        public event _IPlayerEvents_OnDownloadCodecEventHandler OnDownloadCodec {
            add {
                _IPlayerEvents_OnDownloadCodecEventHandler _IPlayerEvents_OnDownloadCodecEventHandler;
                _IPlayerEvents_OnDownloadCodecEventHandler _IPlayerEvents_OnDownloadCodecEventHandler2 = this._IPlayerEvents_OnDownloadCodecEvent;
                do {
                    _IPlayerEvents_OnDownloadCodecEventHandler = _IPlayerEvents_OnDownloadCodecEventHandler2;
                    _IPlayerEvents_OnDownloadCodecEventHandler _IPlayerEvents_OnDownloadCodecEventHandler3 = ((_IPlayerEvents_OnDownloadCodecEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnDownloadCodecEventHandler, value)));
                    // Loops until the swap sees an unchanged field.
                    _IPlayerEvents_OnDownloadCodecEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnDownloadCodecEvent, _IPlayerEvents_OnDownloadCodecEventHandler3, _IPlayerEvents_OnDownloadCodecEventHandler);
                }
                while ((_IPlayerEvents_OnDownloadCodecEventHandler2 != _IPlayerEvents_OnDownloadCodecEventHandler));
            }
            // Same atomic removal as the other events.
            remove {
                _IPlayerEvents_OnDownloadCodecEventHandler _IPlayerEvents_OnDownloadCodecEventHandler;
                _IPlayerEvents_OnDownloadCodecEventHandler _IPlayerEvents_OnDownloadCodecEventHandler2 = this._IPlayerEvents_OnDownloadCodecEvent;
                do {
                    _IPlayerEvents_OnDownloadCodecEventHandler = _IPlayerEvents_OnDownloadCodecEventHandler2;
                    _IPlayerEvents_OnDownloadCodecEventHandler _IPlayerEvents_OnDownloadCodecEventHandler3 = ((_IPlayerEvents_OnDownloadCodecEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnDownloadCodecEventHandler, value)));
                    _IPlayerEvents_OnDownloadCodecEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnDownloadCodecEvent, _IPlayerEvents_OnDownloadCodecEventHandler3, _IPlayerEvents_OnDownloadCodecEventHandler);
                }
                while ((_IPlayerEvents_OnDownloadCodecEventHandler2 != _IPlayerEvents_OnDownloadCodecEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnFlashReadyStateChangeEvent pairing an nElementID with
        /// an nNewState int.
        /// </summary>
        public event _IPlayerEvents_OnFlashReadyStateChangeEventHandler OnFlashReadyStateChange {
            add {
                _IPlayerEvents_OnFlashReadyStateChangeEventHandler _IPlayerEvents_OnFlashReadyStateChangeEventHandler;
                _IPlayerEvents_OnFlashReadyStateChangeEventHandler _IPlayerEvents_OnFlashReadyStateChangeEventHandler2 = this._IPlayerEvents_OnFlashReadyStateChangeEvent;
                do {
                    _IPlayerEvents_OnFlashReadyStateChangeEventHandler = _IPlayerEvents_OnFlashReadyStateChangeEventHandler2;
                    _IPlayerEvents_OnFlashReadyStateChangeEventHandler _IPlayerEvents_OnFlashReadyStateChangeEventHandler3 = ((_IPlayerEvents_OnFlashReadyStateChangeEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnFlashReadyStateChangeEventHandler, value)));
                    // Compare-and-swap publish. If it fails, the returned list becomes the new
                    // snapshot.
                    _IPlayerEvents_OnFlashReadyStateChangeEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnFlashReadyStateChangeEvent, _IPlayerEvents_OnFlashReadyStateChangeEventHandler3, _IPlayerEvents_OnFlashReadyStateChangeEventHandler);
                }
                while ((_IPlayerEvents_OnFlashReadyStateChangeEventHandler2 != _IPlayerEvents_OnFlashReadyStateChangeEventHandler));
            }
            // Removal uses the same snapshot-and-retry loop.
            remove {
                _IPlayerEvents_OnFlashReadyStateChangeEventHandler _IPlayerEvents_OnFlashReadyStateChangeEventHandler;
                _IPlayerEvents_OnFlashReadyStateChangeEventHandler _IPlayerEvents_OnFlashReadyStateChangeEventHandler2 = this._IPlayerEvents_OnFlashReadyStateChangeEvent;
                do {
                    _IPlayerEvents_OnFlashReadyStateChangeEventHandler = _IPlayerEvents_OnFlashReadyStateChangeEventHandler2;
                    _IPlayerEvents_OnFlashReadyStateChangeEventHandler _IPlayerEvents_OnFlashReadyStateChangeEventHandler3 = ((_IPlayerEvents_OnFlashReadyStateChangeEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnFlashReadyStateChangeEventHandler, value)));
                    _IPlayerEvents_OnFlashReadyStateChangeEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnFlashReadyStateChangeEvent, _IPlayerEvents_OnFlashReadyStateChangeEventHandler3, _IPlayerEvents_OnFlashReadyStateChangeEventHandler);
                }
                while ((_IPlayerEvents_OnFlashReadyStateChangeEventHandler2 != _IPlayerEvents_OnFlashReadyStateChangeEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnFlashProgressEvent pairing nElementID with
        /// nPercentDone.
        /// </summary>
        public event _IPlayerEvents_OnFlashProgressEventHandler OnFlashProgress {
            add {
                _IPlayerEvents_OnFlashProgressEventHandler _IPlayerEvents_OnFlashProgressEventHandler;
                _IPlayerEvents_OnFlashProgressEventHandler _IPlayerEvents_OnFlashProgressEventHandler2 = this._IPlayerEvents_OnFlashProgressEvent;
                do {
                    _IPlayerEvents_OnFlashProgressEventHandler = _IPlayerEvents_OnFlashProgressEventHandler2;
                    _IPlayerEvents_OnFlashProgressEventHandler _IPlayerEvents_OnFlashProgressEventHandler3 = ((_IPlayerEvents_OnFlashProgressEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnFlashProgressEventHandler, value)));
                    // Same compare-and-swap publish as the other add accessors.
                    _IPlayerEvents_OnFlashProgressEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnFlashProgressEvent, _IPlayerEvents_OnFlashProgressEventHandler3, _IPlayerEvents_OnFlashProgressEventHandler);
                }
                while ((_IPlayerEvents_OnFlashProgressEventHandler2 != _IPlayerEvents_OnFlashProgressEventHandler));
            }
            // Same removal pattern; an unknown handler leaves the list as it was.
            remove {
                _IPlayerEvents_OnFlashProgressEventHandler _IPlayerEvents_OnFlashProgressEventHandler;
                _IPlayerEvents_OnFlashProgressEventHandler _IPlayerEvents_OnFlashProgressEventHandler2 = this._IPlayerEvents_OnFlashProgressEvent;
                do {
                    _IPlayerEvents_OnFlashProgressEventHandler = _IPlayerEvents_OnFlashProgressEventHandler2;
                    _IPlayerEvents_OnFlashProgressEventHandler _IPlayerEvents_OnFlashProgressEventHandler3 = ((_IPlayerEvents_OnFlashProgressEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnFlashProgressEventHandler, value)));
                    _IPlayerEvents_OnFlashProgressEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnFlashProgressEvent, _IPlayerEvents_OnFlashProgressEventHandler3, _IPlayerEvents_OnFlashProgressEventHandler);
                }
                while ((_IPlayerEvents_OnFlashProgressEventHandler2 != _IPlayerEvents_OnFlashProgressEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnFlashCommandEvent with nElementID and the two strings
        /// command and args.
        /// </summary>
        public event _IPlayerEvents_OnFlashCommandEventHandler OnFlashCommand {
            add {
                _IPlayerEvents_OnFlashCommandEventHandler _IPlayerEvents_OnFlashCommandEventHandler;
                _IPlayerEvents_OnFlashCommandEventHandler _IPlayerEvents_OnFlashCommandEventHandler2 = this._IPlayerEvents_OnFlashCommandEvent;
                do {
                    _IPlayerEvents_OnFlashCommandEventHandler = _IPlayerEvents_OnFlashCommandEventHandler2;
                    _IPlayerEvents_OnFlashCommandEventHandler _IPlayerEvents_OnFlashCommandEventHandler3 = ((_IPlayerEvents_OnFlashCommandEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnFlashCommandEventHandler, value)));
                    // Stores the combined list atomically or retries.
                    _IPlayerEvents_OnFlashCommandEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnFlashCommandEvent, _IPlayerEvents_OnFlashCommandEventHandler3, _IPlayerEvents_OnFlashCommandEventHandler);
                }
                while ((_IPlayerEvents_OnFlashCommandEventHandler2 != _IPlayerEvents_OnFlashCommandEventHandler));
            }
            // Removes the last matching handler, with the same retry on contention.
            remove {
                _IPlayerEvents_OnFlashCommandEventHandler _IPlayerEvents_OnFlashCommandEventHandler;
                _IPlayerEvents_OnFlashCommandEventHandler _IPlayerEvents_OnFlashCommandEventHandler2 = this._IPlayerEvents_OnFlashCommandEvent;
                do {
                    _IPlayerEvents_OnFlashCommandEventHandler = _IPlayerEvents_OnFlashCommandEventHandler2;
                    _IPlayerEvents_OnFlashCommandEventHandler _IPlayerEvents_OnFlashCommandEventHandler3 = ((_IPlayerEvents_OnFlashCommandEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnFlashCommandEventHandler, value)));
                    _IPlayerEvents_OnFlashCommandEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnFlashCommandEvent, _IPlayerEvents_OnFlashCommandEventHandler3, _IPlayerEvents_OnFlashCommandEventHandler);
                }
                while ((_IPlayerEvents_OnFlashCommandEventHandler2 != _IPlayerEvents_OnFlashCommandEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnFlashCallEvent holding nElementID and a single args
        /// string.
        /// </summary>
        public event _IPlayerEvents_OnFlashCallEventHandler OnFlashCall {
            add {
                _IPlayerEvents_OnFlashCallEventHandler _IPlayerEvents_OnFlashCallEventHandler;
                _IPlayerEvents_OnFlashCallEventHandler _IPlayerEvents_OnFlashCallEventHandler2 = this._IPlayerEvents_OnFlashCallEvent;
                do {
                    _IPlayerEvents_OnFlashCallEventHandler = _IPlayerEvents_OnFlashCallEventHandler2;
                    _IPlayerEvents_OnFlashCallEventHandler _IPlayerEvents_OnFlashCallEventHandler3 = ((_IPlayerEvents_OnFlashCallEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnFlashCallEventHandler, value)));
                    // Retry continues until the field matches the snapshot at the moment of the
                    // swap.
                    _IPlayerEvents_OnFlashCallEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnFlashCallEvent, _IPlayerEvents_OnFlashCallEventHandler3, _IPlayerEvents_OnFlashCallEventHandler);
                }
                while ((_IPlayerEvents_OnFlashCallEventHandler2 != _IPlayerEvents_OnFlashCallEventHandler));
            }
            // Atomic removal, as for the other events.
            remove {
                _IPlayerEvents_OnFlashCallEventHandler _IPlayerEvents_OnFlashCallEventHandler;
                _IPlayerEvents_OnFlashCallEventHandler _IPlayerEvents_OnFlashCallEventHandler2 = this._IPlayerEvents_OnFlashCallEvent;
                do {
                    _IPlayerEvents_OnFlashCallEventHandler = _IPlayerEvents_OnFlashCallEventHandler2;
                    _IPlayerEvents_OnFlashCallEventHandler _IPlayerEvents_OnFlashCallEventHandler3 = ((_IPlayerEvents_OnFlashCallEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnFlashCallEventHandler, value)));
                    _IPlayerEvents_OnFlashCallEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnFlashCallEvent, _IPlayerEvents_OnFlashCallEventHandler3, _IPlayerEvents_OnFlashCallEventHandler);
                }
                while ((_IPlayerEvents_OnFlashCallEventHandler2 != _IPlayerEvents_OnFlashCallEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnDocumentCompleteEvent with nElementID and the uRL
        /// string.
        /// </summary>
        public event _IPlayerEvents_OnDocumentCompleteEventHandler OnDocumentComplete {
            add {
                _IPlayerEvents_OnDocumentCompleteEventHandler _IPlayerEvents_OnDocumentCompleteEventHandler;
                _IPlayerEvents_OnDocumentCompleteEventHandler _IPlayerEvents_OnDocumentCompleteEventHandler2 = this._IPlayerEvents_OnDocumentCompleteEvent;
                do {
                    _IPlayerEvents_OnDocumentCompleteEventHandler = _IPlayerEvents_OnDocumentCompleteEventHandler2;
                    _IPlayerEvents_OnDocumentCompleteEventHandler _IPlayerEvents_OnDocumentCompleteEventHandler3 = ((_IPlayerEvents_OnDocumentCompleteEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnDocumentCompleteEventHandler, value)));
                    // Same lock-free publish step as the other events.
                    _IPlayerEvents_OnDocumentCompleteEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnDocumentCompleteEvent, _IPlayerEvents_OnDocumentCompleteEventHandler3, _IPlayerEvents_OnDocumentCompleteEventHandler);
                }
                while ((_IPlayerEvents_OnDocumentCompleteEventHandler2 != _IPlayerEvents_OnDocumentCompleteEventHandler));
            }
            // Same lock-free removal step.
            remove {
                _IPlayerEvents_OnDocumentCompleteEventHandler _IPlayerEvents_OnDocumentCompleteEventHandler;
                _IPlayerEvents_OnDocumentCompleteEventHandler _IPlayerEvents_OnDocumentCompleteEventHandler2 = this._IPlayerEvents_OnDocumentCompleteEvent;
                do {
                    _IPlayerEvents_OnDocumentCompleteEventHandler = _IPlayerEvents_OnDocumentCompleteEventHandler2;
                    _IPlayerEvents_OnDocumentCompleteEventHandler _IPlayerEvents_OnDocumentCompleteEventHandler3 = ((_IPlayerEvents_OnDocumentCompleteEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnDocumentCompleteEventHandler, value)));
                    _IPlayerEvents_OnDocumentCompleteEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnDocumentCompleteEvent, _IPlayerEvents_OnDocumentCompleteEventHandler3, _IPlayerEvents_OnDocumentCompleteEventHandler);
                }
                while ((_IPlayerEvents_OnDocumentCompleteEventHandler2 != _IPlayerEvents_OnDocumentCompleteEventHandler));
            }
        }
        /// <summary>
        /// Handlers get an _IPlayerEvents_OnPictureLBtnDownEvent that carries only nElementID.
        /// </summary>
        public event _IPlayerEvents_OnPictureLBtnDownEventHandler OnPictureLBtnDown {
            add {
                _IPlayerEvents_OnPictureLBtnDownEventHandler _IPlayerEvents_OnPictureLBtnDownEventHandler;
                _IPlayerEvents_OnPictureLBtnDownEventHandler _IPlayerEvents_OnPictureLBtnDownEventHandler2 = this._IPlayerEvents_OnPictureLBtnDownEvent;
                do {
                    _IPlayerEvents_OnPictureLBtnDownEventHandler = _IPlayerEvents_OnPictureLBtnDownEventHandler2;
                    _IPlayerEvents_OnPictureLBtnDownEventHandler _IPlayerEvents_OnPictureLBtnDownEventHandler3 = ((_IPlayerEvents_OnPictureLBtnDownEventHandler)(System.Delegate.Combine(_IPlayerEvents_OnPictureLBtnDownEventHandler, value)));
                    // Atomic publish of the combined list.
                    _IPlayerEvents_OnPictureLBtnDownEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnPictureLBtnDownEvent, _IPlayerEvents_OnPictureLBtnDownEventHandler3, _IPlayerEvents_OnPictureLBtnDownEventHandler);
                }
                while ((_IPlayerEvents_OnPictureLBtnDownEventHandler2 != _IPlayerEvents_OnPictureLBtnDownEventHandler));
            }
            // Atomic removal. Once the last handler is removed, RaiseOnOnPictureLBtnDown does
            // nothing.
            remove {
                _IPlayerEvents_OnPictureLBtnDownEventHandler _IPlayerEvents_OnPictureLBtnDownEventHandler;
                _IPlayerEvents_OnPictureLBtnDownEventHandler _IPlayerEvents_OnPictureLBtnDownEventHandler2 = this._IPlayerEvents_OnPictureLBtnDownEvent;
                do {
                    _IPlayerEvents_OnPictureLBtnDownEventHandler = _IPlayerEvents_OnPictureLBtnDownEventHandler2;
                    _IPlayerEvents_OnPictureLBtnDownEventHandler _IPlayerEvents_OnPictureLBtnDownEventHandler3 = ((_IPlayerEvents_OnPictureLBtnDownEventHandler)(System.Delegate.Remove(_IPlayerEvents_OnPictureLBtnDownEventHandler, value)));
                    _IPlayerEvents_OnPictureLBtnDownEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this._IPlayerEvents_OnPictureLBtnDownEvent, _IPlayerEvents_OnPictureLBtnDownEventHandler3, _IPlayerEvents_OnPictureLBtnDownEventHandler);
                }
                while ((_IPlayerEvents_OnPictureLBtnDownEventHandler2 != _IPlayerEvents_OnPictureLBtnDownEventHandler));
            }
        }
        /// <summary>
        /// Returns the object the control hands back, typed only as object. Callers must cast or
        /// late-bind it themselves.
        /// </summary>
        public virtual object GetAPlayerObject() {
            if ((this.ocx == null)) {
                // Thrown whenever ocx is null, for example before AxHost has created the control
                // or when GetOcx gave nothing usable. The exception names this member and marks it
                // as a method call, and every wrapper below uses the same guard.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAPlayerObject", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object __retVal = this.ocx.GetAPlayerObject();
            return __retVal;
        }
        
        /// <summary>
        /// Returns the control's bool answer unchanged.
        /// </summary>
        public virtual bool IsFullScreen() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsFullScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool __retVal = this.ocx.IsFullScreen();
            return __retVal;
        }
        
        /// <summary>
        /// Passes the flag straight through; no state is kept on the .NET side, so IsFullScreen
        /// always asks the control again.
        /// </summary>
        public virtual void SetFullScreen(bool bFullScreen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFullScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFullScreen(bFullScreen);
        }
        
        /// <summary>
        /// Passes nType and strURL through without checks and returns the control's int result as
        /// is. A null strURL reaches the COM call unchanged.
        /// </summary>
        public virtual int AddElement(int nType, string strURL) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddElement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int __retVal = this.ocx.AddElement(nType, strURL);
            return __retVal;
        }
        
        /// <summary>
        /// Returns the control's bool result for the given nElementID; there is no local
        /// bookkeeping of ids.
        /// </summary>
        public virtual bool RemoveElement(int nElementID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveElement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool __retVal = this.ocx.RemoveElement(nElementID);
            return __retVal;
        }
        
        /// <summary>
        /// Forwards the visibility flag for one nElementID; an unknown id is handled, or not, by
        /// the control alone.
        /// </summary>
        public virtual void SetElementVisible(int nElementID, bool bVisible) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetElementVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetElementVisible(nElementID, bVisible);
        }
        
        /// <summary>
        /// All six ints go to the control untouched, including nPosMode, so their meaning and valid
        /// ranges are defined only by the control.
        /// </summary>
        public virtual void SetElementPosition(int nElementID, int nPosMode, int nLeft, int nTop, int nWidth, int nHeight) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetElementPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetElementPosition(nElementID, nPosMode, nLeft, nTop, nWidth, nHeight);
        }
        
        /// <summary>
        /// Returns whatever object the control gives for this nElementID, typed as object.
        /// </summary>
        public virtual object GetElementObject(int nElementID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetElementObject", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object __retVal = this.ocx.GetElementObject(nElementID);
            return __retVal;
        }
        
        /// <summary>
        /// Forwards the enable flag for a single element.
        /// </summary>
        public virtual void EnableElement(int nElementID, bool bEnable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableElement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableElement(nElementID, bEnable);
        }
        
        /// <summary>
        /// Returns the control's bool result for one nElementID.
        /// </summary>
        public virtual bool IsElementEnabled(int nElementID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsElementEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool __retVal = this.ocx.IsElementEnabled(nElementID);
            return __retVal;
        }
        
        /// <summary>
        /// nAlpha is not range-checked here; any int reaches the control.
        /// </summary>
        public virtual void SetElementAlpha(int nElementID, int nAlpha) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetElementAlpha", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetElementAlpha(nElementID, nAlpha);
        }
        
        /// <summary>
        /// Sends the request string to the control for the element and returns the control's string
        /// reply unchanged.
        /// </summary>
        public virtual string CallFlashFunction(int nElementID, string request) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CallFlashFunction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string __retVal = this.ocx.CallFlashFunction(nElementID, request);
            return __retVal;
        }
        
        /// <summary>
        /// Returns the control's bool result for nElementID unchanged.
        /// </summary>
        public virtual bool SetForegroundElement(int nElementID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetForegroundElement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool __retVal = this.ocx.SetForegroundElement(nElementID);
            return __retVal;
        }
        
        /// <summary>
        /// Applies one enable flag to every element in a single COM call.
        /// </summary>
        public virtual void EnableAllElements(bool bEnable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableAllElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableAllElements(bEnable);
        }
        
        /// <summary>
        /// Visibility is read back from the control on each call, not cached.
        /// </summary>
        public virtual bool IsElementVisible(int nElementID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsElementVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool __retVal = this.ocx.IsElementVisible(nElementID);
            return __retVal;
        }
        
        /// <summary>
        /// Applies one visibility flag to all elements in one call.
        /// </summary>
        public virtual void SetAllElementsVisible(bool bVisible) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAllElementsVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAllElementsVisible(bVisible);
        }
        
        /// <summary>
        /// Returns the count the control reports, as an int.
        /// </summary>
        public virtual int GetElementsNumber() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetElementsNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int __retVal = this.ocx.GetElementsNumber();
            return __retVal;
        }
        
        /// <summary>
        /// Reads the alpha value back from the control for one nElementID.
        /// </summary>
        public virtual int GetElementAlpha(int nElementID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetElementAlpha", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int __retVal = this.ocx.GetElementAlpha(nElementID);
            return __retVal;
        }
        
        /// <summary>
        /// Passes the show flag and nControlBarHeight through with no validation of the height.
        /// </summary>
        public virtual void ShowDefaultControlBar(bool bShow, int nControlBarHeight) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDefaultControlBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowDefaultControlBar(bShow, nControlBarHeight);
        }
        
        /// <summary>
        /// Forwards a string for the given element to the control; nothing is returned.
        /// </summary>
        public virtual void SetReturnValue(int nElementID, string request) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetReturnValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetReturnValue(nElementID, request);
        }
        
        /// <summary>
        /// Returns the control's version string unchanged.
        /// </summary>
        public virtual string GetVersion() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string __retVal = this.ocx.GetVersion();
            return __retVal;
        }
        
        /// <summary>
        /// Forwards the cursor visibility flag.
        /// </summary>
        public virtual void SetCursorVisible(bool bVisible) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCursorVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCursorVisible(bVisible);
        }
        
        /// <summary>
        /// Forwards the flag that the control reads for double-click behaviour.
        /// </summary>
        public virtual void EnableDbClickFullScreen(bool bEnable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableDbClickFullScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableDbClickFullScreen(bEnable);
        }
        
        /// <summary>
        /// Sets an int value for the given nConfigId. Ids and accepted values are defined by the
        /// control, not checked here.
        /// </summary>
        public virtual void SetConfig(int nConfigId, int lVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetConfig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetConfig(nConfigId, lVal);
        }
        
        /// <summary>
        /// Reads back the int for nConfigId as the control reports it.
        /// </summary>
        public virtual int GetConfig(int nConfigId) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetConfig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int __retVal = this.ocx.GetConfig(nConfigId);
            return __retVal;
        }
        
        /// <summary>
        /// Called by AxHost to connect events. It builds the sink first, then ConnectionPointCookie
        /// finds the _IPlayerEvents connection point on ocx and advises it with the sink. This
        /// needs ocx to be set already. If ocx is null or lacks that connection point the cookie
        /// constructor throws, the catch absorbs it, and cookie keeps its earlier value (null on
        /// first use) while eventMulticaster is already assigned.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxPlayerEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(APlayerUILib._IPlayerEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Undoes CreateSink by disconnecting the cookie. If cookie was never assigned, the call
        /// throws NullReferenceException, which the catch absorbs, so detaching never propagates an
        /// exception.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Stores the typed COM interface for the wrapper methods. A null GetOcx() result casts to
        /// null without error, and an object that does not implement IPlayer throws
        /// InvalidCastException, which is caught. Either way ocx stays null and the wrappers throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((APlayerUILib.IPlayer)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can fire OnMessage. The multicast delegate runs
        /// handlers in subscription order on the calling thread, all receiving the same sender and
        /// e. An exception from one handler stops the later ones and propagates to the caller.
        /// </summary>
        internal void RaiseOnOnMessage(object sender, _IPlayerEvents_OnMessageEvent e) {
            if ((this._IPlayerEvents_OnMessageEvent != null)) {
                this._IPlayerEvents_OnMessageEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnStateChanged if anyone subscribed; with no subscribers the call does nothing.
        /// </summary>
        internal void RaiseOnOnStateChanged(object sender, _IPlayerEvents_OnStateChangedEvent e) {
            if ((this._IPlayerEvents_OnStateChangedEvent != null)) {
                this._IPlayerEvents_OnStateChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnOpenSucceeded, passing sender and the EventArgs through unchanged.
        /// </summary>
        internal void RaiseOnOnOpenSucceeded(object sender, System.EventArgs e) {
            if ((this._IPlayerEvents_OnOpenSucceededEvent != null)) {
                this._IPlayerEvents_OnOpenSucceededEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnSeekCompleted; every handler sees the same payload object.
        /// </summary>
        internal void RaiseOnOnSeekCompleted(object sender, _IPlayerEvents_OnSeekCompletedEvent e) {
            if ((this._IPlayerEvents_OnSeekCompletedEvent != null)) {
                this._IPlayerEvents_OnSeekCompletedEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnBuffer if the backing field is non-null.
        /// </summary>
        internal void RaiseOnOnBuffer(object sender, _IPlayerEvents_OnBufferEvent e) {
            if ((this._IPlayerEvents_OnBufferEvent != null)) {
                this._IPlayerEvents_OnBufferEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnVideoSizeChanged with plain EventArgs.
        /// </summary>
        internal void RaiseOnOnVideoSizeChanged(object sender, System.EventArgs e) {
            if ((this._IPlayerEvents_OnVideoSizeChangedEvent != null)) {
                this._IPlayerEvents_OnVideoSizeChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnDownloadCodec with the caller's payload object.
        /// </summary>
        internal void RaiseOnOnDownloadCodec(object sender, _IPlayerEvents_OnDownloadCodecEvent e) {
            if ((this._IPlayerEvents_OnDownloadCodecEvent != null)) {
                this._IPlayerEvents_OnDownloadCodecEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnFlashReadyStateChange for subscribed handlers only.
        /// </summary>
        internal void RaiseOnOnFlashReadyStateChange(object sender, _IPlayerEvents_OnFlashReadyStateChangeEvent e) {
            if ((this._IPlayerEvents_OnFlashReadyStateChangeEvent != null)) {
                this._IPlayerEvents_OnFlashReadyStateChangeEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnFlashProgress, passing e through unchanged.
        /// </summary>
        internal void RaiseOnOnFlashProgress(object sender, _IPlayerEvents_OnFlashProgressEvent e) {
            if ((this._IPlayerEvents_OnFlashProgressEvent != null)) {
                this._IPlayerEvents_OnFlashProgressEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnFlashCommand; a handler that throws stops later handlers.
        /// </summary>
        internal void RaiseOnOnFlashCommand(object sender, _IPlayerEvents_OnFlashCommandEvent e) {
            if ((this._IPlayerEvents_OnFlashCommandEvent != null)) {
                this._IPlayerEvents_OnFlashCommandEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnFlashCall with the supplied sender and payload.
        /// </summary>
        internal void RaiseOnOnFlashCall(object sender, _IPlayerEvents_OnFlashCallEvent e) {
            if ((this._IPlayerEvents_OnFlashCallEvent != null)) {
                this._IPlayerEvents_OnFlashCallEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnDocumentComplete if any handler is attached.
        /// </summary>
        internal void RaiseOnOnDocumentComplete(object sender, _IPlayerEvents_OnDocumentCompleteEvent e) {
            if ((this._IPlayerEvents_OnDocumentCompleteEvent != null)) {
                this._IPlayerEvents_OnDocumentCompleteEvent(sender, e);
            }
        }

        /// <summary>
        /// Fires OnPictureLBtnDown, the last of the thirteen events this control exposes.
        /// </summary>
        internal void RaiseOnOnPictureLBtnDown(object sender, _IPlayerEvents_OnPictureLBtnDownEvent e) {
            if ((this._IPlayerEvents_OnPictureLBtnDownEvent != null)) {
                this._IPlayerEvents_OnPictureLBtnDownEvent(sender, e);
            }
        }
    }
}
namespace AxAPlayerUILib {
    
    
    /// <summary>
    /// Payload for OnMessage. Its three ints are public and writable, and one instance is shared by
    /// all handlers of a raise, so a change made by one handler is seen by the handlers after it.
    /// </summary>
    public class _IPlayerEvents_OnMessageEvent {
        
        /// <summary>
        /// First int given to the constructor, stored as is.
        /// </summary>
        public int nMessage;
        
        public int wParam;
        
        public int lParam;
        
        /// <summary>
        /// Copies the three values with no validation.
        /// </summary>
        public _IPlayerEvents_OnMessageEvent(int nMessage, int wParam, int lParam) {
            this.nMessage = nMessage;
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
    
    
    /// <summary>
    /// Payload for OnStateChanged: two ints holding the previous and the new state, with no check
    /// that they differ.
    /// </summary>
    public class _IPlayerEvents_OnStateChangedEvent {
        
        public int nOldState;
        
        public int nNewState;
        
        /// <summary>
        /// Stores both states exactly as given.
        /// </summary>
        public _IPlayerEvents_OnStateChangedEvent(int nOldState, int nNewState) {
            this.nOldState = nOldState;
            this.nNewState = nNewState;
        }
    }
    
    
    /// <summary>
    /// Payload for OnSeekCompleted with a single writable position field.
    /// </summary>
    public class _IPlayerEvents_OnSeekCompletedEvent {
        
        public int nPosition;
        
        /// <summary>
        /// Keeps nPosition as passed; no range is enforced.
        /// </summary>
        public _IPlayerEvents_OnSeekCompletedEvent(int nPosition) {
            this.nPosition = nPosition;
        }
    }
    
    
    /// <summary>
    /// Payload for OnBuffer. nPercent is a plain int, so nothing here limits it to 0..100.
    /// </summary>
    public class _IPlayerEvents_OnBufferEvent {
        
        public int nPercent;
        
        /// <summary>
        /// Stores nPercent unchanged.
        /// </summary>
        public _IPlayerEvents_OnBufferEvent(int nPercent) {
            this.nPercent = nPercent;
        }
    }
    
    
    /// <summary>
    /// Payload for OnDownloadCodec holding one string, which may be null if the raiser passes null.
    /// </summary>
    public class _IPlayerEvents_OnDownloadCodecEvent {
        
        public string strCodecPath;
        
        /// <summary>
        /// Keeps the path string reference as given.
        /// </summary>
        public _IPlayerEvents_OnDownloadCodecEvent(string strCodecPath) {
            this.strCodecPath = strCodecPath;
        }
    }
    
    
    /// <summary>
    /// Payload for OnFlashReadyStateChange: an element id and a new state int.
    /// </summary>
    public class _IPlayerEvents_OnFlashReadyStateChangeEvent {
        
        public int nElementID;
        
        public int nNewState;
        
        /// <summary>
        /// Copies both ints without checks.
        /// </summary>
        public _IPlayerEvents_OnFlashReadyStateChangeEvent(int nElementID, int nNewState) {
            this.nElementID = nElementID;
            this.nNewState = nNewState;
        }
    }
    
    
    /// <summary>
    /// Payload for OnFlashProgress: an element id and an nPercentDone int with no enforced range.
    /// </summary>
    public class _IPlayerEvents_OnFlashProgressEvent {
        
        public int nElementID;
        
        public int nPercentDone;
        
        /// <summary>
        /// Stores both values as passed.
        /// </summary>
        public _IPlayerEvents_OnFlashProgressEvent(int nElementID, int nPercentDone) {
            this.nElementID = nElementID;
            this.nPercentDone = nPercentDone;
        }
    }
    
    
    /// <summary>
    /// Payload for OnFlashCommand: an element id and two strings, either of which may be null if
    /// the raiser passes null.
    /// </summary>
    public class _IPlayerEvents_OnFlashCommandEvent {
        
        public int nElementID;
        
        public string command;
        
        public string args;
        
        /// <summary>
        /// Copies the id and both string references unchanged.
        /// </summary>
        public _IPlayerEvents_OnFlashCommandEvent(int nElementID, string command, string args) {
            this.nElementID = nElementID;
            this.command = command;
            this.args = args;
        }
    }
    
    
    /// <summary>
    /// Payload for OnFlashCall: an element id and one args string.
    /// </summary>
    public class _IPlayerEvents_OnFlashCallEvent {
        
        public int nElementID;
        
        public string args;
        
        /// <summary>
        /// Stores both values directly.
        /// </summary>
        public _IPlayerEvents_OnFlashCallEvent(int nElementID, string args) {
            this.nElementID = nElementID;
            this.args = args;
        }
    }
    
    
    /// <summary>
    /// Payload for OnDocumentComplete: an element id and the uRL string, exactly as the raiser
    /// supplied it.
    /// </summary>
    public class _IPlayerEvents_OnDocumentCompleteEvent {
        
        public int nElementID;
        
        public string uRL;
        
        /// <summary>
        /// Copies the id and the string reference.
        /// </summary>
        public _IPlayerEvents_OnDocumentCompleteEvent(int nElementID, string uRL) {
            this.nElementID = nElementID;
            this.uRL = uRL;
        }
    }
    
    
    /// <summary>
    /// Payload for OnPictureLBtnDown with only an element id; no mouse coordinates are carried.
    /// </summary>
    public class _IPlayerEvents_OnPictureLBtnDownEvent {
        
        public int nElementID;
        
        /// <summary>
        /// Stores the element id unchanged.
        /// </summary>
        public _IPlayerEvents_OnPictureLBtnDownEvent(int nElementID) {
            this.nElementID = nElementID;
        }
    }
}
