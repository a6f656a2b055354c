/*
 * Checks buying a cube with stored coins and showing the count; stored coin values sit 128 below
 * the shown count, so -28 shows 100 and paying 100 leaves -128, shown as 0.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest {
	BuyCubeButton Cube (int price) {
		var cube = Add<BuyCubeButton>();
		cube.coinTxt = Add<Text>();
		cube.ObjToActive = Hidden("bought");
		cube.ErrorObj = Hidden("error");
		cube.CubePrice = price;
		return cube;
	}

	[Fact]
	public void CubeIsBoughtOnceWhenCoinsSuffice () {
		PlayerPrefs.SetInt("coin", -28);
		var cube = Cube(100);
		Frames(1);
		Assert.Equal("100", cube.coinTxt.text);
		cube.BuyCube();
		Assert.Equal(-128, PlayerPrefs.GetInt("coin"));
		Assert.Equal("0", cube.coinTxt.text);
		Assert.True(cube.ObjToActive.activeSelf);
		cube.BuyCube();
		// Five frames outlast the three-frame delay before an error shows, so a second buy of an
		// owned cube shows none.
		Frames(5);
		Assert.Equal(-128, PlayerPrefs.GetInt("coin"));
		Assert.False(cube.ErrorObj.activeSelf);
	}

	[Fact]
	public void TooFewCoinsShowErrorAfterDelay () {
		var cube = Cube(100);
		Frames(1);
		cube.BuyCube();
		Frames(2);
		Assert.False(cube.ErrorObj.activeSelf);
		Frames(1);
		Assert.True(cube.ErrorObj.activeSelf);
		Assert.False(cube.ObjToActive.activeSelf);
		Assert.False(PlayerPrefs.HasKey("coin"));
		Assert.Equal("0", cube.coinTxt.text);
	}

	[Fact]
	public void ExtraShowsStoredCoinWithTheShopOffset () {
		// Made with no coin key, so it shows 0, not 128.
		var none = Add<BuyExtra>();
		none.coinTxt = Add<Text>();
		Frames(1);
		PlayerPrefs.SetInt("coin", -28);
		var stored = Add<BuyExtra>();
		stored.coinTxt = Add<Text>();
		Frames(1);
		Assert.Equal("0", none.coinTxt.text);
		Assert.Equal("100", stored.coinTxt.text);
	}
}
