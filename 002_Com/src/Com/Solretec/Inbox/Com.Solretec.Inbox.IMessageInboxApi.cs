using System;
using Android.Runtime;
using Com.Solretec.Inbox;

namespace Com.Solretec.Inbox {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.inbox']/interface[@name='MessageInboxApi']"
	[Register ("com/solretec/inbox/MessageInboxApi", "", "Com.Solretec.Inbox.IMessageInboxApiInvoker")]
	public partial interface IMessageInboxApi : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.inbox']/interface[@name='MessageInboxApi']/method[@name='addTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addTag", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddTag_Ljava_lang_String_Ljava_lang_String_Handler:Com.Solretec.Inbox.IMessageInboxApiInvoker, belvolor")]
		void AddTag (string tag, string messageId);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.inbox']/interface[@name='MessageInboxApi']/method[@name='removeTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("removeTag", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRemoveTag_Ljava_lang_String_Ljava_lang_String_Handler:Com.Solretec.Inbox.IMessageInboxApiInvoker, belvolor")]
		void RemoveTag (string tag, string messageId);

	}
}
