/*
 * A single static shared instance keeps one Item in its holding field.
 */
namespace ForsakenIsleAlpha.Items
{
    class ItemHolder
    {
        public static ItemHolder i = new ItemHolder();

        public SurvivalGame.Items.Item holding;
    }
}
