using Xunit;
public class Smoke { [Fact] public void Runs() { Assert.Equal("a", Library.stringExtender.Reverse("a")); } }
