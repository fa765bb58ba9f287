// Stand-in for ZXing.Net.Mobile's Android Resource class: the fields the app's Resource.Designer.cs
// (UpdateIdValues) assigns.
namespace ZXing.Mobile
{
    public class Resource
    {
        public class Id
        {
            public static int contentFrame;
        }
        public class Layout
        {
            public static int zxingscanneractivitylayout;
            public static int zxingscannerfragmentlayout;
        }
    }
}
