/*
 * Init is a coroutine that waits until LoadCompleted is set, then sets LoadAfterWwiseInited and
 * builds each reference table, passing this manager to every constructor; InitBasic does nothing.
 */
using System.Collections;

#pragma warning disable CS0168
public class RefDataMgr : BaseRefDataMgr<RefDataMgr>
{
    public IEnumerator Init()
    {
        // Yielding null resumes the loop on the next frame, so Init never finishes while
        // LoadCompleted stays false.
        while (!LoadCompleted)
        {
            yield return null;
        }
        LoadAfterWwiseInited = true;

        // These constructors run in one frame, in this listed order, and only after the wait above
        // ends.
        RefWorld = new RefWorld(this);
        RefWorldLevel = new RefWorldLevel(this);
        RefResource = new RefResource(this);
        RefLevelSkin = new RefLevelSkin(this);
        RefRingProduct = new RefRingProduct(this);
        RefRingLine = new RefRingLine(this);
        RefPipe = new RefPipe(this);
        RefRose = new RefRose(this);
        RefGem = new RefGem(this);
        RefGemSkillEnhance = new RefGemSkillEnhance(this);
        RefGift = new RefGift(this);
        RefRingAttribute = new RefRingAttribute(this);
        RefWzIdiomTypeset = new RefWzIdiomTypeset(this);
        RefWzIdiomGroup = new RefWzIdiomGroup(this);
        RefWzIdiomName = new RefWzIdiomName(this);
        RefWzIdiomOtherInfo = new RefWzIdiomOtherInfo(this);
        RefWzIdiomPoemInfo = new RefWzIdiomPoemInfo(this);
        RefTip = new RefTip(this);
        RefRingStyle = new RefRingStyle(this);

    }
    
    public void InitBasic()
    {

    }

}
