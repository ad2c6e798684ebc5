/*
 * Attached behavior that lets a DataGrid of FindExtentsResult rows run a command on double-click.
 * The command receives the search text joined with the minimum or maximum value from the clicked
 * column. Setting the attached command subscribes the grid's MouseDoubleClick handler, and
 * clearing it unsubscribes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Editor.FindExtents
{
    public class DataGridFindExtentsBehavior
    {
        public static readonly DependencyProperty DoubleClickProperty =
            DependencyProperty.RegisterAttached(
                "DoubleClickCommand",
                typeof( ICommand ),
                typeof( DataGridFindExtentsBehavior ),
                new PropertyMetadata( OnDoubleClickCommandChanged )
            );
        

        public static ICommand GetDoubleClickCommand( DependencyObject obj )
        {
            return ( ICommand )obj.GetValue( DoubleClickProperty );
        }   

        public static void SetDoubleClickCommand( DependencyObject obj, ICommand value )
        {
            obj.SetValue( DoubleClickProperty, value );
        }

        static void OnDoubleClickCommandChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
            var datagrid = sender as DataGrid;
            if ( datagrid != null )
            {
                var command = ( ICommand )e.NewValue;
                // Only the null-to-command and command-to-null transitions touch the event.
                // Replacing one command with another keeps the single existing subscription, and
                // the handler reads the new command at click time.
                if ( ( e.OldValue == null ) && ( command != null ) )
                    datagrid.MouseDoubleClick += OnMouseDoubleClickEvent;
                else
                    if ( ( e.OldValue != null ) && ( e.NewValue == null ) )
                        datagrid.MouseDoubleClick -= OnMouseDoubleClickEvent;
            }
        }

        static void OnMouseDoubleClickEvent( object sender, MouseButtonEventArgs e )
        {
            var datagrid = ( DataGrid )sender;
            var currentColumn = datagrid.CurrentColumn;
            var result = datagrid.SelectedItem as FindExtentsResult;
            if ( result == null || currentColumn == null || currentColumn.DisplayIndex < 1)
                return;
            string extentText;
            // Column 0 was rejected above; column 1 picks Minimum and any later column picks
            // Maximum. For example, FindText "X" with Minimum "-12.5" executes the command with
            // "X-12.5".
            if ( currentColumn.DisplayIndex == 1 )
            {
                extentText = result.Minimum;
            }
            else
            {
                extentText = result.Maximum;
            }
            if (string.IsNullOrEmpty(extentText))
                return;
            var command = GetDoubleClickCommand( datagrid );
            command.Execute( result.FindText + extentText );
        }
    }
}
