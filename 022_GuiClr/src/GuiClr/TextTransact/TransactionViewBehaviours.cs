/*
 * Defines an attached Transaction property whose change handler makes a TransactionView show just
 * that one transaction, or nothing once the value is cleared to null. The static constructor
 * registers the property before the get and set accessors can use it, and the accessors store and
 * read values through that registered property.
 */
using System.Collections.Generic;
using System.Windows;
using GuiClr.App;


namespace GuiClr.TextTransact
{
    public class TransactionViewBehaviours
    {
        public static DependencyProperty TransactionProperty;

        public static Transaction GetTransaction (DependencyObject obj) => (Transaction)obj.GetValue(TransactionProperty);
        public static void        SetTransaction (DependencyObject obj, Transaction value) => obj.SetValue(TransactionProperty, value);

        static TransactionViewBehaviours()
        {
            TransactionProperty = DependencyProperty.RegisterAttached("Transaction", typeof(Transaction), typeof(TransactionViewBehaviours), 
                                                                    new UIPropertyMetadata(null, OnTransactionPropertyChanged_));
        }

        private static void OnTransactionPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var view = (TransactionView)obj;

            if (view != null)
            {
                var transaction = (Transaction)args.NewValue;
                var transactions = new List<Transaction>();

                // A null new value leaves the list empty, so clearing the property also clears
                // what the view shows.
                if (transaction != null) transactions.Add(transaction);

                view.ViewTransactions(transactions, -1, -1);
            }
        }
    }
}
