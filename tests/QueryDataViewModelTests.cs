/*
 * Tests QueryDataViewModel's Query command. The default search text puts a formatted record in
 * SearchResult, and an unknown ID is reported through the injected IMessageBox.
 * RecordingMessageBox captures messages instead of showing them, joining message and title with a
 * bar.
 */
using System.Collections.Generic;
using MVVM.ViewModels;
using Xunit;

namespace MVVM.ViewModels.Tests
{
    public class QueryDataViewModelTests
    {
        class RecordingMessageBox : IMessageBox
        {
            public List<string> Shown = new List<string>();

            public void Show(string message)
            {
                Shown.Add(message);
            }

            public void Show(string message, string title)
            {
                Shown.Add(message + "|" + title);
            }
        }

        [Fact]
        public void QueryShowsFoundRecordOrNotFoundMessage()
        {
            QueryDataViewModel viewModel = new QueryDataViewModel();
            RecordingMessageBox messageBox = new RecordingMessageBox();
            viewModel.MessageBox = messageBox;

            // The default SearchText is expected to find ID 123, and no message is shown.
            viewModel.Query.Execute(viewModel.SearchText);
            Assert.StartsWith("ID:123\nTime:", viewModel.SearchResult);
            Assert.Empty(messageBox.Shown);

            string found = viewModel.SearchResult;
            viewModel.SearchText = "1001";
            viewModel.Query.Execute(viewModel.SearchText);
            // A miss shows exactly one titled message, and SearchResult keeps the previous result
            // instead of being cleared.
            Assert.Equal(new[] { "没有找到1001|提示" }, messageBox.Shown);
            Assert.Equal(found, viewModel.SearchResult);
        }
    }
}
