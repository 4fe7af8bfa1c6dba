/*
 * Marks a password box as valid or invalid by comparing its password length with the user code
 * length from the loaded system settings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using AlarmConfiguration.Resources;
using static AlarmConfiguration.SystemLoaded.System;

namespace AlarmConfiguration.Extensions
{
	public static class PasswordBoxExtensions
	{
		// change error tooltip if length of password isn't equal length of installer password
		public static void ChangeErrorIfNeededOfInstallerPasscodeBox(this PasswordBox pBox)
		{
			// The red, bordered message is built on every call but used only when the lengths
			// differ.
			Border err = new Border
			{
				CornerRadius = new CornerRadius(2),
				BorderBrush = new SolidColorBrush(Colors.Red),
				BorderThickness = new Thickness(1)
			};

			DockPanel dp = new DockPanel();

			TextBlock txt = new TextBlock
			{
				Text = Translations.UsersCodesCodeLengthValidationError,
				Foreground = new SolidColorBrush(Colors.White),
				Background = new SolidColorBrush(Colors.Red),
				FontSize = 14,
				Padding = new Thickness(6, 3, 6, 3)
			};

			dp.Children.Add(txt);

			err.Child = dp;

			int length = pBox.Password.Length;
			// Example: with a code length of 4, "1234" passes, while "123" or "12345" fails.
			if (length.Equals((int)Instance.UsersGeneral.Length))
			{
				// A match clears the tooltip and restores a white background and a grey border.
				pBox.ToolTip = null;
				pBox.Background = new SolidColorBrush(Colors.White);
				pBox.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 204, 204, 204));
			}
			else
			{
				// A mismatch shows the message to the right of the box with a red border; the
				// background is left unchanged.
				pBox.ToolTip = new ToolTip
				{
					Content = err,
					Visibility = Visibility.Visible,
					Background = new SolidColorBrush(Colors.Transparent),
					Placement = PlacementMode.Right,
					UseLayoutRounding = true,
					HasDropShadow = true,
					BorderBrush = new SolidColorBrush(Colors.Transparent),
					BorderThickness = new Thickness(0)
				};
				pBox.BorderBrush = new SolidColorBrush(Colors.Red);
			}
		}
	}
}
