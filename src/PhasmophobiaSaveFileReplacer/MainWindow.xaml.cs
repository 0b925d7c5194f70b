/*
 * Copies one of six bundled save files over the save file in a fixed folder under the user's
 * AppData\LocalLow, from a WPF window. Each replace button passes a path relative to the
 * executable's folder to ReplaceSaveFile. ReplaceSaveFile creates the target folder if needed and
 * checks that the source exists. It asks for confirmation only when a target file is already
 * there, then overwrites it. Another button opens the same folder in Explorer, and the window
 * fades in on load and can be dragged with the left mouse button.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Diagnostics;

namespace PhasmophobiaSaveFileReplacer
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DragMove throws unless the left button is down, so the ButtonState check keeps a stale
        /// event from raising an exception.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
                DragMove();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Create a fade-in animation
            DoubleAnimation fadeIn = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.5)
            };

            // Apply the fade-in animation to the entire MainWindow
            this.BeginAnimation(Window.OpacityProperty, fadeIn);
        }

        private void btnReplaceSaveFile1_Click(object sender, RoutedEventArgs e)
        {
            // Each handler differs only in its folder number, and all paths are resolved later
            // against the executable's folder, not the current working directory.
            ReplaceSaveFile("SaveFiles/Folder1/SaveFile.txt");
        }

        private void btnReplaceSaveFile2_Click(object sender, RoutedEventArgs e)
        {
            ReplaceSaveFile("SaveFiles/Folder2/SaveFile.txt");
        }

        private void btnReplaceSaveFile3_Click(object sender, RoutedEventArgs e)
        {
            ReplaceSaveFile("SaveFiles/Folder3/SaveFile.txt");
        }

        private void btnReplaceSaveFile4_Click(object sender, RoutedEventArgs e)
        {
            ReplaceSaveFile("SaveFiles/Folder4/SaveFile.txt");
        }

        private void btnReplaceSaveFile5_Click(object sender, RoutedEventArgs e)
        {
            ReplaceSaveFile("SaveFiles/Folder5/SaveFile.txt");
        }

        private void btnReplaceSaveFile6_Click(object sender, RoutedEventArgs e)
        {
            ReplaceSaveFile("SaveFiles/Folder6/SaveFile.txt");
        }

        private void btnOpenSaveFolder_Click(object sender, RoutedEventArgs e)
        {
            string userProfile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // This folder string is repeated in ReplaceSaveFile, so both copies must change
            // together or the button opens a folder other than the one written to.
            string saveFolderPath = Path.Combine(userProfile, "AppData\\LocalLow\\Kinetic Games\\Phasmophobia");

            try
            {
                Process.Start("explorer.exe", saveFolderPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while trying to open the folder: " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ReplaceSaveFile(string relativeFilePath)
        {
            string userProfile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string saveFolderPath = Path.Combine(userProfile, "AppData\\LocalLow\\Kinetic Games\\Phasmophobia");
            string targetFilePath = Path.Combine(saveFolderPath, "SaveFile.txt");

            try
            {
                // CreateDirectory builds every missing parent as well, and it runs before the
                // source check, so the folder can appear even when no copy follows.
                if (!Directory.Exists(saveFolderPath))
                {
                    Directory.CreateDirectory(saveFolderPath);
                }

                // The SaveFiles tree must sit beside the executable; for example, Folder3 resolves
                // to the base directory joined with SaveFiles/Folder3/SaveFile.txt.
                string sourceFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativeFilePath);

                if (!File.Exists(sourceFilePath))
                {
                    MessageBox.Show("The source save file '" + sourceFilePath + "' does not exist.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // A fresh folder with no SaveFile.txt is written without any prompt; only an
                // existing file triggers the Yes/No question.
                if (File.Exists(targetFilePath))
                {
                    MessageBoxResult result = MessageBox.Show("The existing save file will be replaced. Please make sure to back it up. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                    if (result == MessageBoxResult.No)
                        return;
                }

                // Overwrite is true because the target may exist after the user confirms, and
                // without it File.Copy throws.
                File.Copy(sourceFilePath, targetFilePath, true);
                MessageBox.Show("Save file replaced successfully!", "Success", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                // Exceptions from folder creation or copying are shown rather than rethrown, so
                // the window stays open.
                MessageBox.Show("An error occurred: " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
