   /*
    * Notification with no parameters that signals an auth item was deleted.
    */
   namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
   {
       public delegate void AuthItemDeletedEventHandler();
   }
