using UnityEngine;

/// <summary>
/// In-app shop window with three pages. MainGUI assigns Instance; each Open shows the window on
/// one page, and IsShow stays true until the window object is switched off.
/// </summary>
public class UI_Wnd_IAP : MonoBehaviour
{
    static public UI_Wnd_IAP Instance = null;

    public bool IsShow = false;

    public GameObject CoinPage;
    public GameObject CrystalPage;
    public GameObject BoxPage;

    public void OpenCoinShop(CrystalShopOpen source)
    {
        Show(CoinPage);
    }

    public void OpenCrystalShop(CrystalShopOpen source)
    {
        Show(CrystalPage);
    }

    public void OpenBoxShop()
    {
        Show(BoxPage);
    }

    void Show(GameObject page)
    {
        gameObject.SetActive(true);

        if (CoinPage)
            CoinPage.SetActive(CoinPage == page);
        if (CrystalPage)
            CrystalPage.SetActive(CrystalPage == page);
        if (BoxPage)
            BoxPage.SetActive(BoxPage == page);

        IsShow = true;
    }

    void OnDisable()
    {
        IsShow = false;
    }

    void OnDestroy()
    {
        if (ReferenceEquals(Instance, this))
            Instance = null;
    }
}
