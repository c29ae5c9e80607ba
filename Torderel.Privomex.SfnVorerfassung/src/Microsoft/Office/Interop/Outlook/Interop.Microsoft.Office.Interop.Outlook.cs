/*
 * Declares the few Outlook COM types needed to fill in a mail item with recipients, subject, body
 * and attachments and then show it. Each interface is bound to its COM counterpart by its Guid,
 * and each member by its DispId. These numbers and the marshalling attributes must stay exactly as
 * they are for a call to reach the intended Outlook member. The enum values are the integers
 * Outlook receives, so they must not be renumbered.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// ComImport means the runtime supplies no implementation and forwards calls to the COM object.
    /// Being enumerable lets a caller walk an item's attachments with foreach.
    /// </summary>
    [ComImport()]
    [Guid("0006303C-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    public interface Attachments : System.Collections.IEnumerable
    {
        /// <summary>
        /// InternalCall leaves the body to the runtime's COM call path. Source is marshalled as a
        /// VARIANT, and Type, Position and DisplayName are optional, so a caller may pass only the
        /// source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attachment Add(
                    [In, MarshalAs(UnmanagedType.Struct)] object Source, 
                    [Optional, In, MarshalAs(UnmanagedType.Struct)] object Type, 
                    [Optional, In, MarshalAs(UnmanagedType.Struct)] object Position, 
                    [Optional, In, MarshalAs(UnmanagedType.Struct)] object DisplayName);
    }
    /// <summary>
    /// The numbering has gaps, so a new member needs its exact Outlook value rather than the next
    /// free number.
    /// </summary>
    public enum OlItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3,
        olJournalItem = 4,
        olNoteItem = 5,
        olPostItem = 6,
        olDistributionListItem = 7,
        olMobileItemSMS = 11,
        olMobileItemMMS = 12,
    }
    public enum OlAttachmentType
    {
        olByValue = 1,
        olByReference = 4,
        olEmbeddeditem = 5,
        olOLE = 6,
    }
    /// <summary>
    /// Covers only the members used to compose a message. The DispId on each accessor repeats the
    /// one on its property.
    /// </summary>
    [ComImport()]
    [Guid("00063034-0000-0000-C000-000000000046")]
    public interface _MailItem
    {
        #region Properties

        //
        // Summary:
        //     Returns an Attachments collection that represents all the attachments for
        //     the specified item. Read-only.
        [DispId(63509)]
        Attachments Attachments
        {
            // The returned interface pointer is wrapped as the Attachments type above, so Add can
            // be called on it.
            [DispId(63509)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(37120)]
        string Body
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(37120)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The value is marshalled as a BSTR, the COM string type. BCC, CC, To and Subject
            // below follow the same pattern.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(37120)]
            set;
        }
        [DispId(3586)]
        string BCC
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3586)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3586)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(3587)]
        string CC
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3587)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3587)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(3588)]
        string To
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3588)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3588)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(55)]
        string Subject
        {
            [DispId(55)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(55)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        #endregion

        /// <summary>
        /// Modal is an optional VARIANT; when it is omitted, Outlook itself decides whether the
        /// window blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61606)]
        void Display([Optional, In, MarshalAs(UnmanagedType.Struct)] object Modal);
    }
}
