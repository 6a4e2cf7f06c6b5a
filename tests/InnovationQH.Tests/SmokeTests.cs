using Innovation.QH.Client.Util;
using Xunit;
public class SmokeTests { [Fact] public void Gtk() { Assert.True(PasswordUtil.GetGtk("abc") > 0); } }
