/*
 * Drives the home storage menu: three item buttons configured with fixed item names, and a cart
 * panel. The menu and the cart are shown and hidden together. Each button adds its item to the
 * player's cart and then rebuilds the cart grid.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeManager : MonoBehaviour
{

   public GameItemUI _HerbButton;
   public GameItemUI _PillButton;
   public GameItemUI _PotionButton;
   public CartManager _cartManager;


    public void Start()
    {
        // Start only runs on an active object, so this branch hides the menu and the cart at
        // startup.
        if (gameObject.activeInHierarchy)
        {
            gameObject.SetActive(false);
            _cartManager.gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            _cartManager.gameObject.SetActive(true);
           
        }

        LoadAll();
    }
    

    void LoadAll()
    {
        _HerbButton.Configure("herb");
        _PillButton.Configure("pill");
        _PotionButton.Configure("potion");

    }
    //Abre o menu 

    internal void OnClickToOpen()
    {
        if (gameObject.activeInHierarchy)
        {
            gameObject.SetActive(false);
            _cartManager.gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            _cartManager.gameObject.SetActive(true);
            // Opening rebuilds the cart so it shows items added since the last load.
            _cartManager.ForceLoad();  
            
        }
    }

    //Botoes que adicionam os itens de maneira fixa atual

    public void HerbButton()
    {
        var player = GameManager.GetPlayer();
        player.AddCartItem("herb");
        // Rebuilding right after each add keeps the grid in step with the cart.
        _cartManager.ForceLoad();
    }
    public void PillButton()
    {
        var player = GameManager.GetPlayer();
        player.AddCartItem("pill");
        _cartManager.ForceLoad();
    }
    public void PotionButton()
    {
        var player = GameManager.GetPlayer();
        player.AddCartItem("potion");
        _cartManager.ForceLoad();
    }
   

}
