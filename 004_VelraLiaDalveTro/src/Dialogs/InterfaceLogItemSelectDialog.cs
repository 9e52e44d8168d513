/*
 * Interface whose implementers check or uncheck main-group or all items, then store settings.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Dialogs
{
    interface InterfaceLogItemSelectDialog
    {
        void CheckItemsMainGroup(bool argCheck);

        void CheckItemsAll(bool argCheck);

        void StoreNewSettings();
    }
}
