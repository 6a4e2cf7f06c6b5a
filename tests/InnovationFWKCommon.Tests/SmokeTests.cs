using Innovation.FWK.Common.Util;
using Xunit;
public class SmokeTests { [Fact] public void Split() { Assert.Equal(new[] { 1, 2 }, StringUtil.SplitToIntArray("1,2", ',')); } }
