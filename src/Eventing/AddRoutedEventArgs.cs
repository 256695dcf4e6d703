namespace Sap.Talritec.Utilities.Eventing
{
    using System.Windows;

    /// <summary>
    /// This defines the add routed event args that are used to indicate 
    /// whether an item need to be added or not depending on the context of the user.
    /// </summary>
    public class AddRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddRoutedEventArgs"/> class.
        /// </summary>
        /// <param name="isItemAdded">Defines if the item to be added should be added or not.</param>
        public AddRoutedEventArgs(bool isItemAdded)
        {
            // Data stays null with this constructor.
            this.IsItemAdded = isItemAdded;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddRoutedEventArgs"/> class.
        /// </summary>
        /// <param name="isItemAdded">Defines if the item to be added should be added or not.</param>
        /// <param name="data">Data to be passed with the add event </param>
        public AddRoutedEventArgs(bool isItemAdded, object data)
        {
            this.IsItemAdded = isItemAdded;
            // The event args carry a decision and payload that handlers along the route can
            // change, since both setters are public.
            this.Data = data;
        }

        /// <summary>
        /// Gets or sets any data that should be passed in the event.
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the item should be added or not.
        /// </summary>
        public bool IsItemAdded { get; set; }
    }
}
