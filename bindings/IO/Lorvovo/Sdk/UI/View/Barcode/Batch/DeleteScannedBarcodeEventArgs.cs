/*
 * Wraps one BarcodeItem as standard .NET event data. The item is fixed by the constructor, can
 * only be read afterwards, and is stored as given, including null.
 */
using System;

namespace IO.Lorvovo.Sdk.UI.View.Barcode.Batch
{
        public class DeleteScannedBarcodeEventArgs : EventArgs
        {
                private global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem barcodeItem;
                public DeleteScannedBarcodeEventArgs(global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem barcodeItem)
                {
                        this.barcodeItem = barcodeItem;
                }

                public global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem BarcodeItem { get { return barcodeItem; } }
        }
}
