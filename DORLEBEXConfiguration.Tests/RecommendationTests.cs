using System.Net;
using LanteRa.DORLEBEXConfiguration;
using Xunit;

namespace DORLEBEXConfiguration.Tests
{
    public class RecommendationTests
    {
        private static CameraDescription Camera(string serial, string address, string mask)
        {
            CameraDescription camera = new CameraDescription("VLG-20M", serial, new byte[6]);
            if (address != null)
            {
                camera.IsIPAssigned = true;
                camera.IpAddress = IPAddress.Parse(address);
                camera.SubnetMask = IPAddress.Parse(mask);
            }
            return camera;
        }

        private static bool Recommend(CameraDescriptionCollection cameras, out IPAddress address, out IPAddress mask)
        {
            address = IPAddress.Parse("192.168.10.2");
            mask = IPAddress.Parse("255.255.255.0");
            return cameras.CalculateRecommendation(cameras.Count - 1, ref address, ref mask);
        }

        [Fact]
        public void SkipsAddressesThatOtherCamerasUse()
        {
            CameraDescriptionCollection cameras = new CameraDescriptionCollection();
            cameras.Add(Camera("1", "172.16.0.20", "255.255.0.0"));
            cameras.Add(Camera("2", "172.16.0.21", "255.255.0.0"));
            cameras.Add(Camera("3", null, null));

            IPAddress address, mask;
            Assert.True(Recommend(cameras, out address, out mask));
            Assert.Equal("172.16.0.22", address.ToString());
            Assert.Equal("255.255.0.0", mask.ToString());
        }

        [Fact]
        public void FallsBackToTheDefaultAddress()
        {
            CameraDescriptionCollection cameras = new CameraDescriptionCollection();
            cameras.Add(Camera("1", null, null));

            IPAddress address, mask;
            Assert.True(Recommend(cameras, out address, out mask));
            Assert.Equal("192.168.10.2", address.ToString());
        }

        [Fact]
        public void SkipsBroadcastAndBaseAddressWhenWrappingAround()
        {
            CameraDescriptionCollection cameras = new CameraDescriptionCollection();
            cameras.Add(Camera("1", "192.168.20.254", "255.255.255.0"));
            cameras.Add(Camera("2", null, null));

            IPAddress address, mask;
            Assert.True(Recommend(cameras, out address, out mask));
            Assert.Equal("192.168.20.1", address.ToString());
        }

        [Fact]
        public void FullSubnetGivesNoRecommendation()
        {
            CameraDescriptionCollection cameras = new CameraDescriptionCollection();
            cameras.Add(Camera("1", "192.168.10.1", "255.255.255.252"));
            cameras.Add(Camera("2", "192.168.10.2", "255.255.255.252"));
            cameras.Add(Camera("3", null, null));

            IPAddress address = IPAddress.Parse("192.168.10.2");
            IPAddress mask = IPAddress.Parse("255.255.255.252");
            Assert.False(cameras.CalculateRecommendation(2, ref address, ref mask));
            Assert.Equal("192.168.10.2", address.ToString());
        }
    }
}
