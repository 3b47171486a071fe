// Stands in for the app store's billing service: nothing is bought here, so every purchase answers
// unpaid. Only a test, with a store of its own, answers paid.
public class Store
{
    public static Store instance = new Store();

    // Whether the player paid for the product
    public virtual bool BuyProduct(string productId)
    {
        System.Console.WriteLine("Store: " + productId + " not paid");
        return false;
    }
}
