/*
 * Keeps additive scenes in step with game state: item effects, shield-program effects, ally
 * portraits, FMVs, the main menu, maps, enemy effects and ambient content. The unloaders compare a
 * record of what was last loaded (lastitemloaded, lastprogramloaded, LoadedMap) with the current
 * state (satchel, each party member's EquipmentSlotted[1]). They destroy the matching named
 * GameObjects, await UnloadSceneAsync, and may purge unused assets between short waits before
 * starting LoadItem or LoadProgram for slots that differ. Per-slot busy flags let a load wait for
 * an earlier one on the same slot. Every method yields, so each must be run through
 * StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public partial class GameController : MonoBehaviour {

    /// <summary>
    /// Closes the menu before a VR battle. It unloads stale item and program scenes, optionally
    /// purges assets, starts (without awaiting) the reloads, destroys or hides the menu, plays a
    /// sound and calls VRBattle.
    /// </summary>
    public IEnumerator UnloadNewMainMenuVRBattle()
    {
        // Set whenever anything is destroyed, so the asset purge below runs only when there is
        // something to release.
        bool freememory = false;

        for (int x = 0; x < 8; x++)
        {
            // A slot differs when the item last loaded is not the one now in the satchel; for
            // example last "X", now "Y" destroys XParticles and SpecialEffectsX and unloads LSX.
            // The record is not updated here; it changes only when LoadItem finishes for the slot.
            if (lastitemloaded[x] != satchel[x])
            {
                freememory = true;
                Destroy(GameObject.Find(lastitemloaded[x] + "Particles"));
                Destroy(GameObject.Find("SpecialEffects" + lastitemloaded[x]));
                // "None" and empty mark a slot with no loaded scene, so only the objects are
                // destroyed and the scene unload is skipped.
                if (lastitemloaded[x] != "None" && lastitemloaded[x] != string.Empty)
                {
                    destroyitem = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastitemloaded[x]);
                    // Unloads are awaited one at a time, polling once per frame.
                    while (!destroyitem.isDone)
                    {
                        yield return null;
                    }
                }
            }
        }

        // Maps team position 0–3 to an index into mysprites, with -1 for an empty position; a
        // sprite at index 5 with teamposition 0 gives partyslots[0] = 5. Any teamposition other
        // than -1 or 0–3 throws here, and if two sprites share a position the higher index wins.
        int[] partyslots = new int[4];

        for (int x = 0; x < 4; x++)
        {
            partyslots[x] = -1;
        }

        for (int x = 0; x < 20; x++)
        {
            if (mysprites[x].GetComponent<CharSprite>().teamposition != -1)
            {
                partyslots[mysprites[x].GetComponent<CharSprite>().teamposition] = x;
            }
        }

        for (int x = 0; x < 4; x++)
        {
            // An empty record means nothing was ever loaded for this position, so there is nothing
            // to unload.
            if (lastprogramloaded[x] != string.Empty)
            {
                // For an occupied position the shield scene is unloaded only when the member now
                // equips a different program (EquipmentSlotted[1]) and the record is not "None".
                // The record is left for LoadProgram to overwrite.
                if (partyslots[x] != -1)
                {
                    if (lastprogramloaded[x] != mysprites[partyslots[x]].GetComponent<MyCharacter>().EquipmentSlotted[1] && lastprogramloaded[x] != "None")
                    {
                        freememory = true;
                        Destroy(GameObject.Find(lastprogramloaded[x] + "ShieldParticles"));
                        Destroy(GameObject.Find("SpecialEffects" + lastprogramloaded[x] + "Shield"));
                        destroyprogram = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastprogramloaded[x] + "Shield");
                        while (!destroyprogram.isDone)
                        {
                            yield return null;
                        }
                    }
                }
                else
                {
                    // For a position with no member, the effects are always cleared and the record
                    // reset to empty. No LoadProgram starts below for this position.
                    freememory = true;
                    Destroy(GameObject.Find(lastprogramloaded[x] + "ShieldParticles"));
                    Destroy(GameObject.Find("SpecialEffects" + lastprogramloaded[x] + "Shield"));
                    if (lastprogramloaded[x] != "None")
                    {
                        destroyprogram = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastprogramloaded[x] + "Shield");
                        while (!destroyprogram.isDone)
                        {
                            yield return null;
                        }
                    }
                    lastprogramloaded[x] = string.Empty;
                }
            }
        }

        // Destroy takes effect only at the end of the frame, so the waits let the destroyed
        // objects go before Resources.UnloadUnusedAssets looks for unreferenced assets.
        if (freememory)
        {
            yield return new WaitForSeconds(.05f);
            Resources.UnloadUnusedAssets();
            yield return new WaitForSeconds(.05f);
        }

        // Records are still unchanged, so the same mismatched slots are found again. A slot whose
        // satchel entry is empty or null gets no load.
        for (int x = 0; x < 8; x++)
        {
            if (lastitemloaded[x] != satchel[x])
            {
                if (satchel[x] != string.Empty && satchel[x] != null)
                {
                    // Started without waiting; several item loads can run at once, one per slot.
                    StartCoroutine(LoadItem(x));
                }
            }
        }

        for (int x = 0; x < 4; x++)
        {
            if (partyslots[x] != -1)
            {
                // This also fires when the record is empty or the equipment is "None"; LoadProgram
                // then only records "None" without loading a scene.
                if (lastprogramloaded[x] != mysprites[partyslots[x]].GetComponent<MyCharacter>().EquipmentSlotted[1])
                {
                    StartCoroutine(LoadProgram(x));
                }
            }
        }

        // Read before the menu object can be destroyed below.
        var vrbattle = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().DetermineVRBattle();
        // When canloadvitamenu is set, the menu is destroyed and assets purged. Otherwise it stays
        // alive and is only hidden on the next line; after a destroy, Find returns null there and
        // the hide is skipped.
        if (canloadvitamenu)
        {
            Destroy(GameObject.Find("MyNewMainMenu"));
            yield return new WaitForSeconds(.05f);
            Resources.UnloadUnusedAssets();
            canloadvitamenu = false;
        }
        if (GameObject.Find("MyNewMainMenu") != null) { GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisible(); }

        GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect("Cursor Cancel Menu");
        // Called while the item and program loads started above may still be running.
        VRBattle(vrbattle);
    }

    /// <summary>
    /// Closes the menu back to the map. It does the same item and program work as the VR-battle
    /// variant, unloads portraits of allies no longer on the team and loads those newly on it. It
    /// then waits for every pending ally load before setting mode to "Map".
    /// </summary>
    public IEnumerator UnloadNewMainMenu()
    {
        bool freememory = false;

        for (int x = 0; x < 8; x++)
        {
            if (lastitemloaded[x] != satchel[x])
            {
                freememory = true;
                Destroy(GameObject.Find(lastitemloaded[x] + "Particles"));
                Destroy(GameObject.Find("SpecialEffects" + lastitemloaded[x]));
                if (lastitemloaded[x] != "None" && lastitemloaded[x] != string.Empty)
                {
                    destroyitem = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastitemloaded[x]);
                    while (!destroyitem.isDone)
                    {
                        yield return null;
                    }
                }
            }
        }

        int[] partyslots = new int[4];

        for (int x = 0; x < 4; x++)
        {
            partyslots[x] = -1;
        }

        for (int x = 0; x < 20; x++)
        {
            if (mysprites[x].GetComponent<CharSprite>().teamposition != -1)
            {
                partyslots[mysprites[x].GetComponent<CharSprite>().teamposition] = x;
            }
        }

        for (int x = 0; x < 4; x++)
        {
            if (lastprogramloaded[x] != string.Empty)
            {
                if (partyslots[x] != -1)
                {
                    if (lastprogramloaded[x] != mysprites[partyslots[x]].GetComponent<MyCharacter>().EquipmentSlotted[1] && lastprogramloaded[x] != "None")
                    {
                        freememory = true;
                        Destroy(GameObject.Find(lastprogramloaded[x] + "ShieldParticles"));
                        Destroy(GameObject.Find("SpecialEffects" + lastprogramloaded[x] + "Shield"));
                        destroyprogram = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastprogramloaded[x] + "Shield");
                        while (!destroyprogram.isDone)
                        {
                            yield return null;
                        }
                    }
                }
                else
                {
                    freememory = true;
                    Destroy(GameObject.Find(lastprogramloaded[x] + "ShieldParticles"));
                    Destroy(GameObject.Find("SpecialEffects" + lastprogramloaded[x] + "Shield"));
                    if (lastprogramloaded[x] != "None")
                    {
                        destroyprogram = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastprogramloaded[x] + "Shield");
                        while (!destroyprogram.isDone)
                        {
                            yield return null;
                        }
                    }
                    lastprogramloaded[x] = string.Empty;
                }
            }
        }

        string charactername = string.Empty;
        // Index 0–10 is turned into a fixed character name, and the same index is used into
        // mysprites, so the first 11 sprites must be in that order.
        for (int x = 0; x < 11; x++)
        {
            switch (x)
            {
                case 0:
                    charactername = "Alyssa";
                    break;
                case 1:
                    charactername = "Lauren";
                    break;
                case 2:
                    charactername = "Orson";
                    break;
                case 3:
                    charactername = "Clarke";
                    break;
                case 4:
                    charactername = "Chahn";
                    break;
                case 5:
                    charactername = "Dave";
                    break;
                case 6:
                    charactername = "Sue";
                    break;
                case 7:
                    charactername = "Psybe";
                    break;
                case 8:
                    charactername = "Zxorv";
                    break;
                case 9:
                    charactername = "Arete";
                    break;
                case 10:
                    charactername = "Finn";
                    break;
            }

            // A portrait object still in the scene while its sprite is off the team means that
            // ally's content is no longer needed.
            if (GameObject.Find("MyBattlePortrait" + charactername) != null && mysprites[x].GetComponent<CharSprite>().teamposition == -1)
            {
                UnloadAllyCharacter(x);
                freememory = true;
            }
        }

        if (freememory)
        {
            yield return new WaitForSeconds(.05f);
            Resources.UnloadUnusedAssets();
            yield return new WaitForSeconds(.05f);
        }

        for (int x = 0; x < 8; x++)
        {
            if (lastitemloaded[x] != satchel[x])
            {
                if (satchel[x] != string.Empty && satchel[x] != null)
                {
                    StartCoroutine(LoadItem(x));
                }
            }
        }

        for (int x = 0; x < 4; x++)
        {
            if (partyslots[x] != -1)
            {
                if (lastprogramloaded[x] != mysprites[partyslots[x]].GetComponent<MyCharacter>().EquipmentSlotted[1])
                {
                    StartCoroutine(LoadProgram(x));
                }
            }
        }

        charactername = string.Empty;

        // The reverse check: a team member whose portrait object is missing gets loaded.
        for (int x = 0; x < 11; x++)
        {
            switch (x)
            {
                case 0:
                    charactername = "Alyssa";
                    break;
                case 1:
                    charactername = "Lauren";
                    break;
                case 2:
                    charactername = "Orson";
                    break;
                case 3:
                    charactername = "Clarke";
                    break;
                case 4:
                    charactername = "Chahn";
                    break;
                case 5:
                    charactername = "Dave";
                    break;
                case 6:
                    charactername = "Sue";
                    break;
                case 7:
                    charactername = "Psybe";
                    break;
                case 8:
                    charactername = "Zxorv";
                    break;
                case 9:
                    charactername = "Arete";
                    break;
                case 10:
                    charactername = "Finn";
                    break;
            }

            if (GameObject.Find("MyBattlePortrait" + charactername) == null && mysprites[x].GetComponent<CharSprite>().teamposition != -1)
            {
                LoadAllyCharacter(x);
            }
        }
        // Polls every frame until no ally load flagged in isloadingmycharasync is still running,
        // clearing each flag as its operation completes. Loads started elsewhere are waited on
        // too. The item and program loads started above are not part of this wait.
        bool isdone = false;
        while (isdone == false)
        {
            bool temp = true;
            for (int x = 0; x < 20; x++)
            {
                if (isloadingmycharasync[x] == true)
                {
                    if (mycharasync[x].isDone)
                    {
                        isloadingmycharasync[x] = false;
                    }
                    else
                    {
                        temp = false;
                    }
                }
            }
            isdone = temp;
            if (isdone == false)
            {
                yield return null;
            }
        }
        if (canloadvitamenu)
        {
            Destroy(GameObject.Find("MyNewMainMenu"));
            yield return new WaitForSeconds(.05f);
            Resources.UnloadUnusedAssets();
            canloadvitamenu = false;
        }
        // Map mode is entered only after all ally loads have finished.
        mode = "Map";
        if (GameObject.Find("MyNewMainMenu") != null) { GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisible(); }
        unloadingmenu = false;
        // When insight is set, DetermineInsight runs instead of the close sound.
        if (insight)
        {
            DetermineInsight();
        }
        else
        {
            GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("CloseMenu");
        }
    }

    /// <summary>
    /// Loads the shield scene ("LS" + program + "Shield") for one team position. If the position is
    /// empty, nothing changes. If the member equips "None", the record is set to "None" with no
    /// load. Party slots are rebuilt here because the method is also started on its own.
    /// </summary>
    public IEnumerator LoadProgram(int whichprogram)
    {
        int[] partyslots = new int[4];

        for (int x = 0; x < 4; x++)
        {
            partyslots[x] = -1;
        }

        for (int x = 0; x < 20; x++)
        {
            if (mysprites[x].GetComponent<CharSprite>().teamposition != -1)
            {
                partyslots[mysprites[x].GetComponent<CharSprite>().teamposition] = x;
            }
        }

        if (partyslots[whichprogram] != -1)
        {
            if (mysprites[partyslots[whichprogram]].GetComponent<MyCharacter>().EquipmentSlotted[1] != "None")
            {
                // Waits for an earlier load on the same position. Coroutines share the main
                // thread, so no other coroutine can run between the last check and the flag being
                // set below.
                if (isloadingprogram[whichprogram] == true)
                {
                    while(isloadingprogram[whichprogram] == true) { yield return null; }
                }

                isloadingprogram[whichprogram] = true;
                myprogramsync[whichprogram] = Application.LoadLevelAdditiveAsync("LS" + mysprites[partyslots[whichprogram]].GetComponent<MyCharacter>().EquipmentSlotted[1] + "Shield");
                while (!myprogramsync[whichprogram].isDone)
                {
                    yield return null;
                }
                // The record is set only after the scene has finished loading, so the unload code
                // never targets a half-loaded scene.
                lastprogramloaded[whichprogram] = mysprites[partyslots[whichprogram]].GetComponent<MyCharacter>().EquipmentSlotted[1];
                isloadingprogram[whichprogram] = false;
            }
            else
            {
                lastprogramloaded[whichprogram] = "None";
            }
        }
    }

    /// <summary>
    /// Unloads every recorded item and program regardless of current equipment and resets the
    /// records to empty, so a later LoadAllItems reloads everything. A program record of "None" is
    /// left as "None".
    /// </summary>
    public IEnumerator UnloadAllItemsPrograms()
    {
        bool freememory = false;

        for (int x = 0; x < 8; x++)
        {
            if (lastitemloaded[x] != string.Empty)
            {
                freememory = true;
                Destroy(GameObject.Find(lastitemloaded[x] + "Particles"));
                Destroy(GameObject.Find("SpecialEffects" + lastitemloaded[x]));
                // Only the "None" test can fail here, since the outer test already excludes empty.
                if (lastitemloaded[x] != "None" && lastitemloaded[x] != string.Empty)
                {
                    destroyitem = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastitemloaded[x]);
                    while (!destroyitem.isDone)
                    {
                        yield return null;
                    }
                }
                lastitemloaded[x] = string.Empty;
            }
        }

        for (int x = 0; x < 4; x++)
        {
            if (lastprogramloaded[x] != string.Empty && lastprogramloaded[x] != "None")
            {
                freememory = true;
                Destroy(GameObject.Find(lastprogramloaded[x] + "ShieldParticles"));
                Destroy(GameObject.Find("SpecialEffects" + lastprogramloaded[x] + "Shield"));
                destroyprogram = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastprogramloaded[x] + "Shield");
                while (!destroyprogram.isDone)
                {
                    yield return null;
                }
                lastprogramloaded[x] = string.Empty;
            }
        }

        if (freememory)
        {
            yield return new WaitForSeconds(.05f);
            Resources.UnloadUnusedAssets();
            yield return new WaitForSeconds(.05f);
        }
    }

    /// <summary>
    /// Same item and program sync as the menu-closing coroutines, without the menu, portrait or
    /// battle steps. It returns without waiting for the loads it starts.
    /// </summary>
    public IEnumerator LoadAllItems()
    {
        bool freememory = false;

        for (int x = 0; x < 8; x++)
        {
            if (lastitemloaded[x] != satchel[x])
            {
                freememory = true;
                Destroy(GameObject.Find(lastitemloaded[x] + "Particles"));
                Destroy(GameObject.Find("SpecialEffects" + lastitemloaded[x]));
                if (lastitemloaded[x] != "None" && lastitemloaded[x] != string.Empty)
                {
                    destroyitem = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastitemloaded[x]);
                    while (!destroyitem.isDone)
                    {
                        yield return null;
                    }
                }
            }
        }
        int[] partyslots = new int[4];

        for (int x = 0; x < 4; x++)
        {
            partyslots[x] = -1;
        }

        for (int x = 0; x < 20; x++)
        {
            if (mysprites[x].GetComponent<CharSprite>().teamposition != -1)
            {
                partyslots[mysprites[x].GetComponent<CharSprite>().teamposition] = x;
            }
        }

        for (int x = 0; x < 4; x++)
        {
            if (lastprogramloaded[x] != string.Empty)
            {
                if (partyslots[x] != -1)
                {
                    if (lastprogramloaded[x] != mysprites[partyslots[x]].GetComponent<MyCharacter>().EquipmentSlotted[1] && lastprogramloaded[x] != "None")
                    {
                        freememory = true;
                        Destroy(GameObject.Find(lastprogramloaded[x] + "ShieldParticles"));
                        Destroy(GameObject.Find("SpecialEffects" + lastprogramloaded[x] + "Shield"));
                        destroyprogram = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastprogramloaded[x] + "Shield");
                        while (!destroyprogram.isDone)
                        {
                            yield return null;
                        }
                    }
                }
                else
                {
                    freememory = true;
                    Destroy(GameObject.Find(lastprogramloaded[x] + "ShieldParticles"));
                    Destroy(GameObject.Find("SpecialEffects" + lastprogramloaded[x] + "Shield"));
                    if (lastprogramloaded[x] != "None")
                    {
                        destroyprogram = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("LS" + lastprogramloaded[x] + "Shield");
                        while (!destroyprogram.isDone)
                        {
                            yield return null;
                        }
                    }
                    lastprogramloaded[x] = string.Empty;
                }
            }
        }

        if (freememory)
        {
            yield return new WaitForSeconds(.05f);
            Resources.UnloadUnusedAssets();
            yield return new WaitForSeconds(.05f);
        }

        for (int x = 0; x < 8; x++)
        {
            if (lastitemloaded[x] != satchel[x])
            {
                if (satchel[x] != string.Empty && satchel[x] != null)
                {
                    StartCoroutine(LoadItem(x));
                }
            }
        }

        for (int x = 0; x < 4; x++)
        {
            if (partyslots[x] != -1)
            {
                if (lastprogramloaded[x] != mysprites[partyslots[x]].GetComponent<MyCharacter>().EquipmentSlotted[1])
                {
                    StartCoroutine(LoadProgram(x));
                }
            }
        }
    }

    /// <summary>
    /// Loads the satchel item's scene ("LS" + name) into one of the 8 slots. The caller must ensure
    /// the satchel entry is not empty.
    /// </summary>
    public IEnumerator LoadItem(int whichItem)
    {
        if (isloadingitem[whichItem] == true)
        {
            while (isloadingitem[whichItem] == true) { yield return null; }
        }
        // Set right after the wait with no yield in between, so one load at a time runs per slot.
        isloadingitem[whichItem] = true;
        myitemsync[whichItem] = Application.LoadLevelAdditiveAsync("LS" + satchel[whichItem]);
        while (!myitemsync[whichItem].isDone)
        {
            yield return null;
        }
        // The satchel is read again after the load, and that value becomes the record the unload
        // code compares against.
        lastitemloaded[whichItem] = satchel[whichItem];
        isloadingitem[whichItem] = false;
    }

    /// <summary>
    /// Loads an FMV scene additively and records its name in lastFMV so UnloadFMV can unload it
    /// later. StoryCheck.Finish is called only after the load completes.
    /// </summary>
    public IEnumerator LoadFMV(string whichFMV, int unloadlevel)
    {
        lastFMV = whichFMV;
        preloadFMV = Application.LoadLevelAdditiveAsync(whichFMV);
        while (!preloadFMV.isDone)
        {
            yield return null;
        }

        GetComponent<StoryCheck>().Finish();
    }

    /// <summary>
    /// Loads the LSMainMenu scene, resets insight and nextsubmode, and enters the menu's top layer.
    /// The loaded scene must contain an object named MyNewMainMenu with a NewTopMenu component.
    /// </summary>
    public IEnumerator LoadMainMenuVita()
    {
        preloadmenu = Application.LoadLevelAdditiveAsync("LSMainMenu");
        while (!preloadmenu.isDone)
        {
            yield return null;
        }

        insight = false;

        nextsubmode = string.Empty;

        mode = "Main Menu";
        submode = "Top Layer";

        GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
    }

    /// <summary>
    /// Yields a single 0.01-second wait and changes no state.
    /// </summary>
    public IEnumerator UnloadMainMenuVita()
    {
        yield return new WaitForSeconds(.01f);
    }

    /// <summary>
    /// Tears down an FMV. An object named FMVData must exist on entry, because the first DestroyAll
    /// call has no null check. DestroyAll is repeated each frame until that object is gone, assets
    /// are purged, and then the scene named in lastFMV is unloaded if one is recorded.
    /// </summary>
    public IEnumerator UnloadFMV(int unloadlevel)
    {
        GameObject.Find("FMVData").GetComponent<FMVUnload>().DestroyAll();
        while (GameObject.Find("FMVData") != null)
        {
            if (GameObject.Find("FMVData") != null)
            {
                GameObject.Find("FMVData").GetComponent<FMVUnload>().DestroyAll();
            }
            yield return null;
        }
        // By this point FMVData no longer exists, so its assets can be released.
        Resources.UnloadUnusedAssets();

        if (lastFMV != string.Empty)
        {
            destroyfmv = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(lastFMV);
            while (!destroyfmv.isDone)
            {
                yield return null;
            }
        }

        yield return null;
        // StoryCheck.Finish runs one frame after the scene unload completes.
        GetComponent<StoryCheck>().Finish();
    }

	/// <summary>
	/// Loads a map scene even if it is already in a slot. isMapLoaded stays false until the load
	/// completes. For "Title", both slots are cleared first: their map objects are destroyed, their
	/// scenes unloaded and the names reset to empty.
	/// </summary>
	public IEnumerator NotPreloadScene(string scene)
	{
        isMapLoaded = false;
        if (scene == "Title")
        {
            for (int x = 0; x < 2; x++)
            {
                if (LoadedMap[x] != null && LoadedMap[x] != string.Empty)
                {
                    Destroy(GameObject.Find("Map" + LoadedMap[x]));
                    Destroy(GameObject.Find("MapForeground" + LoadedMap[x]));
                    Destroy(GameObject.Find("MapShadow" + LoadedMap[x]));
                    // The unsuffixed MapBG is destroyed along with the per-map one.
                    if (GameObject.Find("MapBG") != null) { Destroy(GameObject.Find("MapBG")); }
                    if (GameObject.Find("MapBG" + LoadedMap[x]) != null) { Destroy(GameObject.Find("MapBG" + LoadedMap[x])); }
                    destroyscene = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(LoadedMap[x]);
                    while (!destroyscene.isDone)
                    {
                        yield return null;
                    }
                    LoadedMap[x] = string.Empty;
                }
            }
            // The waits let the deferred Destroy calls finish before unused assets are released.
            yield return new WaitForSeconds(.05f);
            Resources.UnloadUnusedAssets();
            yield return new WaitForSeconds(.05f);
        }
        // currentloadedmap names the slot in use, and the other slot is replaced. With
        // currentloadedmap 0, LoadedMap {"A","B"} and scene "C", the objects MapB, MapForegroundB
        // and MapShadowB are destroyed and LoadedMap[1] becomes "C". currentloadedmap itself is
        // not changed here.
        switch (currentloadedmap)
        {
            case 0:
                if (LoadedMap[1] != null && LoadedMap[1] != string.Empty)
                {
                    Destroy(GameObject.Find("Map" + LoadedMap[1]));
                    Destroy(GameObject.Find("MapForeground" + LoadedMap[1]));
                    Destroy(GameObject.Find("MapShadow" + LoadedMap[1]));
                    if (GameObject.Find("MapBG") != null) { Destroy(GameObject.Find("MapBG")); }
                    if (GameObject.Find("MapBG" + LoadedMap[1]) != null) { Destroy(GameObject.Find("MapBG" + LoadedMap[1])); }
                    LoadedMap[1] = scene;
                    yield return new WaitForSeconds(.05f);
                    Resources.UnloadUnusedAssets();
                    yield return new WaitForSeconds(.05f);
                }
                else
                {
                    // An empty or null slot has no objects to destroy and just takes the new name.
                    LoadedMap[1] = scene;
                }
                break;

            case 1:
                if (LoadedMap[0] != null && LoadedMap[0] != string.Empty)
                {
                    Destroy(GameObject.Find("Map" + LoadedMap[0]));
                    Destroy(GameObject.Find("MapForeground" + LoadedMap[0]));
                    Destroy(GameObject.Find("MapShadow" + LoadedMap[0]));
                    if (GameObject.Find("MapBG") != null) { Destroy(GameObject.Find("MapBG")); }
                    if (GameObject.Find("MapBG" + LoadedMap[0]) != null) { Destroy(GameObject.Find("MapBG" + LoadedMap[0])); }
                    LoadedMap[0] = scene;
                    yield return new WaitForSeconds(.05f);
                    Resources.UnloadUnusedAssets();
                    yield return new WaitForSeconds(.05f);
                }
                else
                {
                    LoadedMap[0] = scene;
                }
                break;
        }
        // Loaded additively, so the map in the current slot stays in place.
        preloadmap = Application.LoadLevelAdditiveAsync(scene);
        while (!preloadmap.isDone)
        {
            yield return null;
        }
        isMapLoaded = true;
	}

    /// <summary>
    /// Replaces the enemy effects scene. The destroyed objects are named from the current map's
    /// MapInfo.enemyFX, while the scene unloaded is the one recorded in loadedenemyFX.
    /// isEnemyFXLoaded is false while the new scene loads. isloadingenemyFX is cleared at the end
    /// but never set in this method.
    /// </summary>
    public IEnumerator LoadEnemyFX(string scene)
    {
        if (loadedenemyFX != null && loadedenemyFX != string.Empty)
        {
            Destroy(GameObject.Find(theMapData.GetComponent<MapInfo>().enemyFX + "Particles"));
            Destroy(GameObject.Find("SpecialEffects" + theMapData.GetComponent<MapInfo>().enemyFX));
            destroyenemyfx = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(loadedenemyFX);
            while (!destroyenemyfx.isDone)
            {
                yield return null;
            }
        }
        isEnemyFXLoaded = false;
        preloadenemyfx = Application.LoadLevelAdditiveAsync(scene);
        while (!preloadenemyfx.isDone)
        {
            yield return null;
        }
        isEnemyFXLoaded = true;
        // Recorded only after the load, so the next call unloads only a scene that finished
        // loading.
        loadedenemyFX = scene;
        isloadingenemyFX = false;
    }

    /// <summary>
    /// Loads an ambient scene additively without unloading anything. isAmbientLoaded is false while
    /// the load runs.
    /// </summary>
    public IEnumerator LoadAmbient(string scene)
    {
        isAmbientLoaded = false;
        preloadambient = Application.LoadLevelAdditiveAsync(scene);
        while (!preloadambient.isDone)
        {
            yield return null;
        }
        isAmbientLoaded = true;
    }

	/// <summary>
	/// Preloads a map into the slot not in use, using the same slot-replacement rules as
	/// NotPreloadScene but without the asset purge. Nothing happens if the scene already occupies
	/// either slot, and isMapLoaded is left unchanged then.
	/// </summary>
	public IEnumerator PreloadScene(string scene)
	{
        if (scene != LoadedMap[0] && scene != LoadedMap[1])
        {
            isMapLoaded = false;
            switch (currentloadedmap)
            {
                case 0:
                    if (LoadedMap[1] != null && LoadedMap[1] != string.Empty)
                    {
                        Destroy(GameObject.Find("Map" + LoadedMap[1]));
                        Destroy(GameObject.Find("MapForeground" + LoadedMap[1]));
                        Destroy(GameObject.Find("MapShadow" + LoadedMap[1]));
                        if (GameObject.Find("MapBG") != null) { Destroy(GameObject.Find("MapBG")); }
                        if (GameObject.Find("MapBG" + LoadedMap[1]) != null) { Destroy(GameObject.Find("MapBG" + LoadedMap[1])); }
                        LoadedMap[1] = scene;
                        // One short wait lets the deferred Destroy calls complete before the new
                        // map starts loading.
                        yield return new WaitForSeconds(.05f);
                    }
                    else
                    {
                        LoadedMap[1] = scene;
                    }
                    break;

                case 1:
                    if (LoadedMap[0] != null && LoadedMap[0] != string.Empty)
                    {
                        Destroy(GameObject.Find("Map" + LoadedMap[0]));
                        Destroy(GameObject.Find("MapForeground" + LoadedMap[0]));
                        Destroy(GameObject.Find("MapShadow" + LoadedMap[0]));
                        if (GameObject.Find("MapBG") != null) { Destroy(GameObject.Find("MapBG")); }
                        if (GameObject.Find("MapBG" + LoadedMap[0]) != null) { Destroy(GameObject.Find("MapBG" + LoadedMap[0])); }
                        LoadedMap[0] = scene;
                        yield return new WaitForSeconds(.05f);
                    }
                    else
                    {
                        LoadedMap[0] = scene;
                    }
                    break;
            }
            preloadmap = Application.LoadLevelAdditiveAsync(scene);
            while (!preloadmap.isDone)
            {
                yield return null;
            }
            isMapLoaded = true;
        }
	}
}
