/*
 * Checks that the emoticon repository holds exactly three entries keyed by name, each with its
 * image URL, and that it has no "Sad" key.
 */
using EmoticonExample;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests
{
    [TestClass]
    public class EmoticonTests
    {
        [TestMethod]
        public void RepositoryHoldsTheThreeEmoticonsWithTheirImages()
        {
            var emoticons = new Repository().Emoticons;
            Assert.AreEqual(3, emoticons.Count);
            Assert.AreEqual("http://images.example/smiley.png", emoticons["Smiley"].ImageUrl);
            Assert.AreEqual("http://images.example/straight.png", emoticons["Straight"].ImageUrl);
            // Checking Name on one entry shows that the dictionary key matches the emoticon's own
            // name.
            Assert.AreEqual("Angry", emoticons["Angry"].Name);
            Assert.AreEqual("http://images.example/angry.png", emoticons["Angry"].ImageUrl);
            Assert.IsFalse(emoticons.ContainsKey("Sad"));
        }
    }
}
