/*
 * Builds the item template for a list in which each item becomes a ViewCell holding a
 * three-column, three-row Grid of images and labels. Every view property that varies is bound
 * one-way to a property of the item's binding context, such as titles, status, address,
 * last-communication time and battery details. The template is built from a factory lambda, so
 * each cell the list asks for gets its own fresh views and Binding objects rather than shared
 * ones. The first column has a fixed width for icons, and the rest of the width is split 5:4
 * between the descriptive text and the communication and battery info.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    public partial class HomePageDetail : ContentPage
    {
        /// <summary>
        /// Static, so it builds the template without needing a page instance; the lambda runs again
        /// for every cell the template produces.
        /// </summary>
        private static DataTemplate CreateListDataTemplate()
        {
            return new DataTemplate(() =>
            {
                // Unlike the bindings below, this one sets no Mode, so the default binding mode of
                // the target property applies.
                BindingExtension bindingExtension = new BindingExtension { Path = "IsVisible" };
                // "30" is an absolute width, while "5*" and "4*" share whatever width is left; for
                // example, if 270 units remain after the first column (ignoring spacing), column 1
                // gets 150 and column 2 gets 120.
                ColumnDefinition columnDefinition = new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30") };
                ColumnDefinition columnDefinition2 = new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("5*") };
                ColumnDefinition columnDefinition3 = new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("4*") };
                // Rows 0 and 1 are fixed at 23 and 19 units, while row 2 grows to fit its tallest
                // child, which is at least the 30-unit status image.
                RowDefinition rowDefinition = new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("23") };
                RowDefinition rowDefinition2 = new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("19") };
                RowDefinition rowDefinition3 = new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") };
                // Each BindingExtension is later turned into a BindingBase through ProvideValue,
                // with no service provider passed in.
                BindingExtension bindingExtension2 = new BindingExtension { Mode = BindingMode.OneWay, Path = "ListImageSource" };
                BindingExtension bindingExtension3 = new BindingExtension { Mode = BindingMode.OneWay, Path = "StatusImageSource" };
                BindingExtension bindingExtension4 = new BindingExtension { Mode = BindingMode.OneWay, Path = "ListTitle" };
                // Lets each item set its own title width through WidthRequest, instead of the
                // label sizing only from its text.
                BindingExtension bindingExtension5 = new BindingExtension { Mode = BindingMode.OneWay, Path = "LabelWidth" };
                BindingExtension bindingExtension6 = new BindingExtension { Mode = BindingMode.OneWay, Path = "StatusText" };
                BindingExtension bindingExtension7 = new BindingExtension { Mode = BindingMode.OneWay, Path = "Address" };
                BindingExtension bindingExtension8 = new BindingExtension { Mode = BindingMode.OneWay, Path = "LastCommTimeString" };
                BindingExtension bindingExtension9 = new BindingExtension { Mode = BindingMode.OneWay, Path = "BatteryLevelText" };
                BindingExtension bindingExtension10 = new BindingExtension { Mode = BindingMode.OneWay, Path = "ShowBatteryIcon" };
                BindingExtension bindingExtension11 = new BindingExtension { Mode = BindingMode.OneWay, Path = "BatteryIcon" };

                Grid grid = new Grid
                {
                    Padding = new Thickness(5, 5, 5, 5),
                    RowSpacing = 3,
                    ColumnDefinitions = { columnDefinition, columnDefinition2, columnDefinition3 },
                    RowDefinitions = { rowDefinition, rowDefinition2, rowDefinition3 },
                };
                // When the item's IsVisible is false, the whole grid is hidden, but the ViewCell
                // and the StackLayout around it are still created.
                grid.SetBinding(VisualElement.IsVisibleProperty, ((IMarkupExtension<BindingBase>)bindingExtension).ProvideValue(null));

                Image listImage = new Image
                {
                    Aspect = Aspect.AspectFit,
                    WidthRequest = 35,
                    HeightRequest = 35,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0),
                };
                listImage.SetBinding(Image.SourceProperty, ((IMarkupExtension<BindingBase>)bindingExtension2).ProvideValue(null));
                Grid.SetRow(listImage, 0);
                Grid.SetColumn(listImage, 0);
                // Spanning rows 0 and 1 gives the image a 23 + 3 + 19 = 45 unit tall area, so the
                // 35-unit image sits centred with spare room.
                Grid.SetRowSpan(listImage, 2);
                grid.Children.Add(listImage);

                Image statusImage = new Image
                {
                    Aspect = Aspect.AspectFit,
                    WidthRequest = 30,
                    HeightRequest = 30,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0),
                };
                statusImage.SetBinding(Image.SourceProperty, ((IMarkupExtension<BindingBase>)bindingExtension3).ProvideValue(null));
                // The status icon shares column 0 with the list image but sits alone in the
                // Auto-height row below it.
                Grid.SetRow(statusImage, 2);
                Grid.SetColumn(statusImage, 0);
                grid.Children.Add(statusImage);

                Label titleLabel = new Label
                {
                    FontSize = 18,
                    TextColor = Color.Black,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                };
                titleLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)bindingExtension4).ProvideValue(null));
                // With LabelWidth bound to WidthRequest, the text is centred inside a box whose
                // width comes from the item rather than from the text.
                titleLabel.SetBinding(VisualElement.WidthRequestProperty, ((IMarkupExtension<BindingBase>)bindingExtension5).ProvideValue(null));
                // The frame draws a rounded black border on a white background, and Start
                // alignment keeps it only as wide as its content rather than the whole column.
                Frame titleFrame = new Frame
                {
                    CornerRadius = 5,
                    BorderColor = Color.Black,
                    BackgroundColor = new Color(1, 1, 1, 1),
                    Padding = new Thickness(2, 0, 2, 0),
                    HorizontalOptions = LayoutOptions.Start,
                    Content = titleLabel,
                };
                Grid.SetRow(titleFrame, 0);
                Grid.SetColumn(titleFrame, 1);
                grid.Children.Add(titleFrame);

                Label statusLabel = new Label
                {
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                };
                // TailTruncation cuts long status text with an ellipsis so it fits the fixed
                // 19-unit row.
                statusLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)bindingExtension6).ProvideValue(null));
                Grid.SetColumn(statusLabel, 1);
                Grid.SetRow(statusLabel, 1);
                grid.Children.Add(statusLabel);

                Label addressLabel = new Label
                {
                    FontSize = 15,
                    TextColor = Color.Black,
                };
                addressLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)bindingExtension7).ProvideValue(null));
                Grid.SetColumn(addressLabel, 1);
                Grid.SetRow(addressLabel, 2);
                // Spanning columns 1 and 2 lets the address use the full width beside the status
                // icon, because the right-hand column has nothing else in row 2.
                Grid.SetColumnSpan(addressLabel, 2);
                grid.Children.Add(addressLabel);

                Label lastCommLabel = new Label
                {
                    LineBreakMode = LineBreakMode.NoWrap,
                    TextColor = (Color)Application.Current.Resources["DarkTextColour"],
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.End,
                };
                lastCommLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)bindingExtension8).ProvideValue(null));
                Grid.SetColumn(lastCommLabel, 2);
                Grid.SetRow(lastCommLabel, 0);
                grid.Children.Add(lastCommLabel);

                Label batteryLabel = new Label
                {
                    FontSize = 15,
                    TextColor = Color.Gray,
                    HorizontalOptions = LayoutOptions.End,
                };
                batteryLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)bindingExtension9).ProvideValue(null));
                Image batteryImage = new Image
                {
                    Aspect = Aspect.AspectFit,
                    WidthRequest = 28,
                    HeightRequest = 15,
                    HorizontalOptions = LayoutOptions.End,
                };
                // Only the icon is hidden when ShowBatteryIcon is false; the battery text stays,
                // and End alignment keeps it against the right edge.
                batteryImage.SetBinding(VisualElement.IsVisibleProperty, ((IMarkupExtension<BindingBase>)bindingExtension10).ProvideValue(null));
                batteryImage.SetBinding(Image.SourceProperty, ((IMarkupExtension<BindingBase>)bindingExtension11).ProvideValue(null));
                StackLayout batteryLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.End,
                    Children =
                    {
                        batteryLabel,
                        batteryImage
                    }
                };
                Grid.SetColumn(batteryLayout, 2);
                // The battery row goes in row 1 under the last-communication text, lining up with
                // the status label on the left.
                Grid.SetRow(batteryLayout, 1);
                grid.Children.Add(batteryLayout);

                // The grid is wrapped in a StackLayout, which becomes the cell's View, and that
                // view is what the list shows for each item.
                return new ViewCell
                {
                    View = new StackLayout
                    {
                        Children = { grid }
                    }
                };
            });
        }
    }
}
