/*
 * Rebuilds the whole game state from one stored save record, filling fields on GameForm, SubForm
 * and this class. It opens the record store, loads the record's bytes into a Property object, and
 * reads each section from one entry of that object's bins array. Each section is read through a
 * ByteArrayInputStream with StreamUtil, in a fixed field order that must match the bytes as they
 * were written. Before each stage it sets TitleForm's error id, so that id holds the last stage
 * started if an exception escapes. After all sections are read, it works out the offline time from
 * the clock, refreshes the first seven shelves, and finally sets texture filtering from a saved
 * int.
 */
using java.io;
using java.util;
using kairo.common.cfg;
using kairo.unity.io;
using kairo.unity.util;

namespace main
{
    public partial class AppData
    {
        /// <summary>
        /// Reads the stored record, ignoring slot, and overwrites live game state in place. Any
        /// read or index failure propagates to the caller after the finally block closes the
        /// current stream and the record store. State restored before the failure stays applied.
        /// The filter setting at the end runs only when the whole load succeeds.
        /// </summary>
        private void _loadGame(int slot)
        {
            // Both handles start as null so the finally block can tell whether each was ever
            // opened before it closes it.
            RecordStore record = null;
            ByteArrayInputStream bais = null;

            // SetErrorId is called before each section with a rising number, from 1 up to 69. The
            // id left after a failure therefore points to the section being read when the
            // exception was thrown.
            try {
                form.TitleForm.SetErrorId(1);
                // The character lists are emptied and then rebuilt from scratch. The loops over
                // humans_ and clerk_ further down deserialize into existing elements by index. By
                // then these lists must hold at least as many entries as the saved counts.
                form.GameForm.humans_.RemoveAllElements();
                form.GameForm.charas_.RemoveAllElements();
                form.GameForm.clerk_.RemoveAllElements();

                data.Character.InitCharacter();
                form.GameForm.CreateAllCharaData();
                form.GameForm.CreateAllClerkData();
                form.TitleForm.SetErrorId(1);

                // The record store is opened first so the finally block can close it even if
                // reading the record fails.
                record = RecordStore.OpenRecordStore(0);
                byte[] sb = RecordStore.ReadRecord(0, 1);
                // The Property is built from the default tables, and Load then fills it from the
                // stored bytes. Every section below reads from save_.bins or save_.ints after this
                // call.
                save_ = new Property(defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);
                save_.Load(sb);

                // bins[97] holds the protected counters in a fixed order: one long, then eight
                // ints. Each value is wrapped in a new Secure object and replaces the old one. If
                // this order changed, every later counter would be read from the wrong bytes.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[97]);
                secureMoney_ = new SecureLong(StreamUtil.ReadLong(bais));
                secureMedal_ = new SecureInt(StreamUtil.ReadInt(bais));
                secureTicket_ = new SecureInt(StreamUtil.ReadInt(bais));
                secureMakePNow_ = new SecureInt(StreamUtil.ReadInt(bais));
                secureMakePLimit_ = new SecureInt(StreamUtil.ReadInt(bais));
                secureMoveLevel_ = new SecureInt(StreamUtil.ReadInt(bais));
                secureMoveExp_ = new SecureInt(StreamUtil.ReadInt(bais));
                secureTotalLogin_ = new SecureInt(StreamUtil.ReadInt(bais));
                secureDendouP_ = new SecureInt(StreamUtil.ReadInt(bais));

                form.TitleForm.SetErrorId(2);

                // bins[98] is optional. When it is null or empty, installList_ keeps whatever
                // entries it already had. Otherwise a count is followed by that many entries, each
                // of which loads itself from the shared stream. The count must not exceed the size
                // of installList_.
                if (save_.bins[98] != null && 0 < save_.bins[98].Length) {
                    bais = new ByteArrayInputStream(GetInstance().save_.bins[98]);
                    int count = StreamUtil.ReadInt(bais);
                    for (int i = 0; i < count; ++i) {
                        instance_.installList_[i].Load(bais);
                    }
                }

                // Most sections below follow the same layout: an int count, then that many values
                // written into an existing array or list by index. A count larger than the target
                // throws, which aborts the load.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[0]);
                int size = StreamUtil.ReadInt(bais);
                for (int i = 0; i < size; ++i) {
                    ((data.Shelf) form.GameForm.shelf_.ElementAt(i)).Deserialize(bais);
                }

                // Only this stream is closed here. Later sections simply replace bais, and the
                // finally block closes whichever stream is current at the end.
                bais.Close();
                form.TitleForm.SetErrorId(3);

                // bins[1] restores availList_ as booleans, one per counted entry.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[1]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.availList_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(4);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[3]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.discoverComboList_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(5);
                // bins[8] restores chargeAvailableShelf_ in the same count-then-booleans layout.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[8]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.chargeAvailableShelf_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(6);
                // bins[4] and bins[5] hold int arrays for clerkManage_ and availableClerkList_,
                // each with its own count.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[4]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.clerkManage_[i] = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(7);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[5]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.availableClerkList_[i] = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(8);
                // Humans are deserialized in place, in the order of humans_. bins[6] below does
                // the same for clerk_.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[2]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    ((game.Human) form.GameForm.humans_.ElementAt(i)).Deserialize(bais);
                }

                form.TitleForm.SetErrorId(9);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[6]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    ((game.Human) form.GameForm.clerk_.ElementAt(i)).Deserialize(bais);
                }

                form.TitleForm.SetErrorId(10);
                // The leading int of bins[7] is read only to move past it. The loop runs exactly
                // once, so the stream holds one trendSweets_ record followed directly by
                // myselfSweets.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[7]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.GameForm.trendSweets_.Deserialize(bais);
                }

                form.GameForm.myselfSweets.Deserialize(bais);
                form.TitleForm.SetErrorId(11);

                // bins[38] holds a count, then exactly three sweets records in fixed order. The
                // loop body runs once, whatever the count says.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[38]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.GameForm.moveSaleSweets_1.Deserialize(bais);
                    form.GameForm.moveSaleSweets_2.Deserialize(bais);
                    form.GameForm.moveSaleSweets_3.Deserialize(bais);
                }

                form.TitleForm.SetErrorId(12);

                bais = new ByteArrayInputStream(GetInstance().save_.bins[59]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.moveSellDiscoverCustomer_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(13);
                // bins[58] has no count prefix. It is a fixed grid of 97 by 3 booleans read row by
                // row, so item 0 takes the first three booleans, item 1 the next three, and so on.
                // bins[60] below uses the same layout for the temporary grid.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[58]);

                for (int i = 0; i < 97; ++i) {
                    for (int j = 0; j < 3; ++j) {
                        form.GameForm.moveSellDiscoverItem_[i][j] = StreamUtil.ReadBoolean(bais);
                    }
                }

                form.TitleForm.SetErrorId(14);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[60]);

                for (int i = 0; i < 97; ++i) {
                    for (int j = 0; j < 3; ++j) {
                        form.GameForm.moveSellDiscoverItemTemp_[i][j] = StreamUtil.ReadBoolean(bais);
                    }
                }

                form.TitleForm.SetErrorId(15);
                // Materials and recipes are deserialized in place into the existing entries of
                // materialAll_ and allRecipe_.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[9]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    ((data.Material) form.GameForm.materialAll_.ElementAt(i)).Deserialize(bais);
                }

                form.TitleForm.SetErrorId(16);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[10]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    ((data.Sweets) form.GameForm.allRecipe_.ElementAt(i)).Deserialize(bais);
                }

                form.TitleForm.SetErrorId(17);

                // The occurrence list is emptied first because each new element is appended and
                // then fetched back with ElementAt(i). Leftover entries would make index i point
                // at an old object.
                if (form.GameForm.allMoveSellOccurenece_.Size() > 0) {
                    form.GameForm.allMoveSellOccurenece_.RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[37]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(0, 0, 0));

                    // Element 0 is read with a base time of 0. Every later element is read with
                    // element 0's releaseTime_ as its base and then takes element 0's placeID_.
                    // Element 0 must therefore be deserialized before any other. For example, with
                    // a count of 3, elements 1 and 2 both receive element 0's release time and
                    // place id.
                    if (i == 0) {
                        ((data.MoveSellOccurence) form.GameForm.allMoveSellOccurenece_.ElementAt(i)).Deserialize(bais, i, 0L);
                    } else {
                        long tempLong = ((data.MoveSellOccurence) form.GameForm.allMoveSellOccurenece_.ElementAt(0)).releaseTime_;
                        ((data.MoveSellOccurence) form.GameForm.allMoveSellOccurenece_.ElementAt(i)).Deserialize(bais, i, tempLong);
                        ((data.MoveSellOccurence) form.GameForm.allMoveSellOccurenece_.ElementAt(i)).placeID_ = ((data.MoveSellOccurence) form.GameForm.allMoveSellOccurenece_.ElementAt(0)).placeID_;
                    }
                }

                form.TitleForm.SetErrorId(18);

                // The four past-move logs in bins[41] to bins[44] use the same scheme as
                // allMoveSellOccurenece_: clear, append, read element 0, then read later elements
                // relative to element 0.
                if (((Vector<object>) form.GameForm.movePastLog1_).Size() > 0) {
                    ((Vector<object>) form.GameForm.movePastLog1_).RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[41]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    ((Vector<object>) form.GameForm.movePastLog1_).AddElement(new data.MoveSellOccurence(0, 0, 0));

                    if (i == 0) {
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog1_).ElementAt(i)).Deserialize(bais, i, 0L);
                    } else {
                        long tempLong = ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog1_).ElementAt(0)).releaseTime_;
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog1_).ElementAt(i)).Deserialize(bais, i, tempLong);
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog1_).ElementAt(i)).placeID_ = ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog1_).ElementAt(0)).placeID_;
                    }
                }

                if (((Vector<object>) form.GameForm.movePastLog2_).Size() > 0) {
                    ((Vector<object>) form.GameForm.movePastLog2_).RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[42]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    ((Vector<object>) form.GameForm.movePastLog2_).AddElement(new data.MoveSellOccurence(0, 0, 0));

                    if (i == 0) {
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog2_).ElementAt(i)).Deserialize(bais, i, 0L);
                    } else {
                        long tempLong = ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog2_).ElementAt(0)).releaseTime_;
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog2_).ElementAt(i)).Deserialize(bais, i, tempLong);
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog2_).ElementAt(i)).placeID_ = ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog2_).ElementAt(0)).placeID_;
                    }
                }

                if (((Vector<object>) form.GameForm.movePastLog3_).Size() > 0) {
                    ((Vector<object>) form.GameForm.movePastLog3_).RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[43]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    ((Vector<object>) form.GameForm.movePastLog3_).AddElement(new data.MoveSellOccurence(0, 0, 0));

                    if (i == 0) {
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog3_).ElementAt(i)).Deserialize(bais, i, 0L);
                    } else {
                        long tempLong = ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog3_).ElementAt(0)).releaseTime_;
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog3_).ElementAt(i)).Deserialize(bais, i, tempLong);
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog3_).ElementAt(i)).placeID_ = ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog3_).ElementAt(0)).placeID_;
                    }
                }

                if (((Vector<object>) form.GameForm.movePastLog4_).Size() > 0) {
                    ((Vector<object>) form.GameForm.movePastLog4_).RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[44]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    ((Vector<object>) form.GameForm.movePastLog4_).AddElement(new data.MoveSellOccurence(0, 0, 0));

                    if (i == 0) {
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog4_).ElementAt(i)).Deserialize(bais, i, 0L);
                    } else {
                        long tempLong = ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog4_).ElementAt(0)).releaseTime_;
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog4_).ElementAt(i)).Deserialize(bais, i, tempLong);
                        ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog4_).ElementAt(i)).placeID_ = ((data.MoveSellOccurence) ((Vector<object>) form.GameForm.movePastLog4_).ElementAt(0)).placeID_;
                    }
                }

                form.TitleForm.SetErrorId(19);
                // Several sections, including bins[92], bins[96], bins[86], bins[87] and bins[88],
                // hold a count followed by one value. The count is read only to move past it, and
                // the single-pass loop reads the value.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[92]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.GameForm.newProductionMessage_ = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(20);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[90]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.SubForm.equipItemNow_[i] = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(21);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[91]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    // bins[91] stores seven fields back to back in this order: byte, byte, short,
                    // then four bytes. thisPlaceId_ set here can be overwritten later by the
                    // bins[52] section.
                    form.GameForm.prepareMakeTresureResult_ = StreamUtil.ReadByte(bais);
                    form.SubForm.thisPlaceId_ = StreamUtil.ReadByte(bais);
                    form.SubForm.thisPlanTime_ = StreamUtil.ReadShort(bais);
                    form.SubForm.planNow_[0] = StreamUtil.ReadByte(bais);
                    form.GameForm.moveOkashi1_recipeId = StreamUtil.ReadByte(bais);
                    form.GameForm.moveOkashi2_recipeId = StreamUtil.ReadByte(bais);
                    form.GameForm.moveOkashi3_recipeId = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(22);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[96]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.GameForm.expandRecipeMaxAmount_ = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(23);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[86]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.GameForm.now_mail_order = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(24);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[87]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.GameForm.nowMoveEndFrame_ = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(25);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[88]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.GameForm.beforeTresureWait_ = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(26);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[89]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    // bins[89] holds the success flag and then the failure flag, as two booleans
                    // after the count.
                    form.GameForm.moveSalesSuccessed_ = StreamUtil.ReadBoolean(bais);
                    form.GameForm.moveSalesFailed_ = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(27);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[11]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.availShelfKind_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(28);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[12]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    // bins[12], bins[13] and bins[16] store byte arrays, each preceded by its own
                    // count.
                    form.GameForm.investAvailable_[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(29);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[13]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.eatTableAvailable[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(30);

                // The dough list is cleared and rebuilt. Each entry is created with its index as
                // the third constructor argument, then filled from the stream.
                if (form.GameForm.doughStock_.Size() > 0) {
                    form.GameForm.doughStock_.RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[14]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.doughStock_.AddElement(new data.Dough(0, 0, i));
                    ((data.Dough) form.GameForm.doughStock_.ElementAt(i)).Deserialize(bais);
                }

                form.TitleForm.SetErrorId(31);

                // Conveyor items are rebuilt the same way: clear, append a blank TempOkashi, then
                // deserialize into it.
                if (form.GameForm.okashiOnConveyor.Size() > 0) {
                    form.GameForm.okashiOnConveyor.RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[15]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.okashiOnConveyor.AddElement(new data.TempOkashi(0, 0, 0, false));
                    ((data.TempOkashi) form.GameForm.okashiOnConveyor.ElementAt(i)).Deserialize(bais);
                }

                form.TitleForm.SetErrorId(32);

                bais = new ByteArrayInputStream(GetInstance().save_.bins[16]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.availConcours_[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(33);

                // Held items are rebuilt from bins[17]. The item count after loading equals the
                // saved count.
                if (form.GameForm.haveItem_.Size() > 0) {
                    form.GameForm.haveItem_.RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[17]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.haveItem_.AddElement(new data.ItemData(0));
                    ((data.ItemData) form.GameForm.haveItem_.ElementAt(i)).Deserialize(bais);
                }

                form.TitleForm.SetErrorId(34);
                // The four treasure-event arrays sit in bins[54] to bins[57], one short array per
                // entry, each with its own count. They share the single error id 34.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[54]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.tresureEventKind_[i] = StreamUtil.ReadShort(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[55]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.tresureEventParam_[i] = StreamUtil.ReadShort(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[56]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.tresureEventActTime_[i] = StreamUtil.ReadShort(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[57]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.tresureEventRare_[i] = StreamUtil.ReadShort(bais);
                }

                form.TitleForm.SetErrorId(35);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[19]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.prouctionAvailable_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(36);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[20]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.developAvailableList_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(37);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[21]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.shop_item_stock[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(38);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[39]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.haveEquipItemAll_[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(39);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[40]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.haveStockItemAll_[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(40);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[51]);
                // Each pass of this loop overwrites both medal fields. With a count of 2, only the
                // second pair of ints is kept, and a count of 0 leaves both fields unchanged.
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.getTresureMedal_ = StreamUtil.ReadInt(bais);
                    form.GameForm.getDendouMedal_ = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(41);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[22]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.flag_list[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(42);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[36]);
                size = StreamUtil.ReadInt(bais);

                // Award results are stored interleaved: result 0, score 0, result 1, score 1, and
                // so on. One count covers both arrays.
                for (int i = 0; i < size; ++i) {
                    allAwardResult_[i] = StreamUtil.ReadInt(bais);
                    allAwardResultScore_[i] = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(43);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[23]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.delay_time_list[i] = StreamUtil.ReadShort(bais);
                }

                form.TitleForm.SetErrorId(44);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[24]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.checkFirstComeInCustomer_[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(45);
                // bins[25] has no count. It holds exactly 12 ints for salesAll2_.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[25]);

                for (int i = 0; i < 12; ++i) {
                    form.GameForm.salesAll2_[i] = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(46);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[26]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.productionLv_[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(47);
                // The three production-experience arrays in bins[27] to bins[29] are each read
                // with their own count, in the order volume, taste, flavor.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[27]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.productionNeedExpVolume_[i] = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(48);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[28]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.productionNeedExpTaste_[i] = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(49);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[29]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.productionNeedExpFlavor_[i] = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(50);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[30]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newRecipeDiscover[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(51);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[31]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.investAddFlag_[i] = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(52);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[32]);
                // The count in bins[32] is skipped, and one concours sweets record is read.
                // bins[93] does the same for tempKyoukaSweets.
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.GameForm.concour_sweets.Deserialize(bais);
                }

                form.TitleForm.SetErrorId(53);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[93]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < 1; ++i) {
                    form.SubForm.tempKyoukaSweets.Deserialize(bais);
                }

                form.TitleForm.SetErrorId(54);
                // As with the medals, these single-field sections keep only the last value read
                // when the count is above 1. Each one leaves its field untouched when the count is
                // 0.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[33]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.nowConcourId_ = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(55);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[34]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.nowConcourLv_ = StreamUtil.ReadByte(bais);
                }

                form.TitleForm.SetErrorId(56);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[35]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.sale_concour_ = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(57);

                // This overwrites the thisPlaceId_ read from bins[91], as an int this time,
                // whenever the count in bins[52] is positive.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[52]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.SubForm.thisPlaceId_ = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(58);

                // The "new" flags are spread over bins[72] to bins[78], one boolean array per
                // entry, each with its own count.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[72]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInvest_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[73]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagShop_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[74]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagConcour_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[75]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagMaterial_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[76]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagProduction_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[77]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagKyaku_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[78]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagClerk_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(59);

                // No new stream is opened here. The eight interior flag arrays continue in the
                // same bins[78] stream, right after the clerk flags, each with its own count.
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInteriorGenkan_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInteriorHashira_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInteriorHisashi_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInteriorInnerShop_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInteriorKadan_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInteriorShutter_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInteriorTable_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newFlagInteriorYane_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(60);
                // The temporary "new" flags in bins[79] to bins[85] follow the same layout as
                // bins[72] to bins[78].
                bais = new ByteArrayInputStream(GetInstance().save_.bins[79]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInvest_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[80]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagShop_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[81]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagConcour_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[82]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagMaterial_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[83]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagProduction_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[84]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagKyaku_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[85]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagClerk_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(61);

                // As above, the eight temporary interior arrays are read from the rest of the
                // bins[85] stream after the clerk flags.
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInteriorGenkan_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInteriorHashira_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInteriorHisashi_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInteriorInnerShop_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInteriorKadan_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInteriorShutter_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInteriorTable_[i] = StreamUtil.ReadBoolean(bais);
                }

                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.newTempFlagInteriorYane_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(62);
                // The interior availability arrays use bins[62] to bins[65] and bins[68] to
                // bins[71]. The order of the entries differs from the field order used in the flag
                // sections above.
                bais = new ByteArrayInputStream(GetInstance().save_.bins[62]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    interiorAvailYane_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[63]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    interiorAvailHisashi_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[64]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    interiorAvailHashira_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[65]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    interiorAvailGenkan_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[68]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    interiorAvailKadan_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[69]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    interiorAvailShutter_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[70]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    interiorAvailTable_[i] = StreamUtil.ReadBoolean(bais);
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[71]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    interiorAvailInnerShop_[i] = StreamUtil.ReadBoolean(bais);
                }

                form.TitleForm.SetErrorId(63);
                bais = new ByteArrayInputStream(GetInstance().save_.bins[94]);
                size = StreamUtil.ReadInt(bais);

                // bins[94] holds one fixed sequence of board-game fields after a count. The order
                // of reads and the type of each read, whether boolean, int or byte, must match
                // what was written. Otherwise every later field shifts.
                for (int i = 0; i < 1; ++i) {
                    form.GameForm.sugorokuNow_ = StreamUtil.ReadBoolean(bais);
                    form.GameForm.sugorokuNormaClear_ = StreamUtil.ReadBoolean(bais);
                    form.GameForm.sugorokuFrame_ = StreamUtil.ReadInt(bais);

                    form.GameForm.tiyokoPointNorma_ = StreamUtil.ReadInt(bais);
                    form.GameForm.tiyokoHavePoint_ = StreamUtil.ReadInt(bais);

                    form.GameForm.nowSugorokuLoop_ = StreamUtil.ReadInt(bais);
                    form.GameForm.nowSugorokuMasu_ = StreamUtil.ReadByte(bais);
                    form.GameForm.zureMasu_ = StreamUtil.ReadInt(bais);
                    form.GameForm.zureFrame_ = StreamUtil.ReadInt(bais);
                    form.GameForm.zureMasuScrollAll_ = StreamUtil.ReadInt(bais);
                    form.GameForm.beforeZureMasuScrollAll_ = StreamUtil.ReadInt(bais);
                    form.GameForm.zureMasuScrollTempSum_ = StreamUtil.ReadInt(bais);

                    form.GameForm.sugorokuHatenaAllRandomMag_ = StreamUtil.ReadBoolean(bais);
                    form.GameForm.sugorokuHatenaAllRandomPlus_ = StreamUtil.ReadBoolean(bais);
                    form.GameForm.sugorokuHatenaAllRandomMinus_ = StreamUtil.ReadBoolean(bais);

                    form.GameForm.sugorokuHatenaAllRandomPlusMinus1_ = StreamUtil.ReadBoolean(bais);
                    form.GameForm.sugorokuHatenaAllRandomPlusMinus2_ = StreamUtil.ReadBoolean(bais);

                    form.GameForm.thisTurnSaikoro_ = StreamUtil.ReadByte(bais);
                    form.GameForm.sugorokuRewardPoint_ = StreamUtil.ReadByte(bais);
                    form.GameForm.sugorokuNeedMakePoint_ = StreamUtil.ReadByte(bais);
                    form.GameForm.sugorokuTimeEla_ = StreamUtil.ReadInt(bais);

                    form.GameForm.sugorokuReserverStart_ = StreamUtil.ReadBoolean(bais);

                    // The number of dice bytes read comes from the current length of diceStock_,
                    // not from the stream. The bytes after it line up only if that length matches
                    // the one used when saving.
                    for (int j = 0; j < form.GameForm.diceStock_.Length; ++j) {
                        form.GameForm.diceStock_[j] = StreamUtil.ReadByte(bais);
                    }

                    form.GameForm.actWaitDiceCount_ = StreamUtil.ReadInt(bais);

                    form.GameForm.sugorokuJpPoint_ = StreamUtil.ReadByte(bais);

                    // The number of JP map booleans is also taken from the length of
                    // sugorokuJPMapSafe_.
                    for (int j = 0; j < form.GameForm.sugorokuJPMapSafe_.Length; ++j) {
                        form.GameForm.sugorokuJPMapSafe_[j] = StreamUtil.ReadBoolean(bais);
                    }

                    form.GameForm.zureJPMasuScrollTempSum_ = StreamUtil.ReadInt(bais);
                    form.GameForm.zureJPMasuScrollAll_ = StreamUtil.ReadInt(bais);

                    form.GameForm.sugorokuJpPointBefore_ = StreamUtil.ReadInt(bais);

                    form.GameForm.JPDiceRest_ = StreamUtil.ReadByte(bais);

                    form.GameForm.sugorokuHatenaAllRandomJP_ = StreamUtil.ReadBoolean(bais);

                    form.GameForm.tempRestMedalDraw_ = StreamUtil.ReadInt(bais);
                    form.GameForm.tempRestUpMetal_ = StreamUtil.ReadInt(bais);
                    form.GameForm.tempRestUpMetalVal_ = StreamUtil.ReadInt(bais);
                }

                form.TitleForm.SetErrorId(64);

                // The unlocked Dendou list is cleared and rebuilt from bins[95] by appending new
                // entries and deserializing into them.
                if (form.GameForm.availDendouAll_.Size() > 0) {
                    form.GameForm.availDendouAll_.RemoveAllElements();
                }

                bais = new ByteArrayInputStream(GetInstance().save_.bins[95]);
                size = StreamUtil.ReadInt(bais);

                for (int i = 0; i < size; ++i) {
                    form.GameForm.availDendouAll_.AddElement(new data.Dendou());
                    ((data.Dendou) form.GameForm.availDendouAll_.ElementAt(i)).Deserialize(bais);
                }

                form.TitleForm.SetErrorId(65);

                // The raw bytes of bins[61] go straight to the service singleton's LoadGame,
                // without the count-prefixed framing used elsewhere.
                system.KairoService service = system.KairoService.GetInstance();
                service.LoadGame(save_.bins[61]);
                form.TitleForm.SetErrorId(66);

                bais.Close();

                // The three appearance fields are fetched only after all saved sections are
                // restored.
                form.GameForm.myself_head = GetMyselfHead();
                form.GameForm.myself_upper = GetMyselfUpper();
                form.GameForm.myself_lower = GetMyselfLower();
                form.TitleForm.SetErrorId(67);

                // Clock errors are handled here so they do not abort the load. On any exception,
                // serverUnixTime_ becomes -1 and loading continues.
                try {
                    serverUnixTime_ = GetInstance().GetNowTime();

                    // A result of -1 marks the time as unavailable. In that case the offline
                    // adjustment and SetTodayWeek are both skipped.
                    if (serverUnixTime_ == -1) {
                        serverUnixTime_ = -1;
                    } else {
                        // If no last boot time is recorded (-1), the offline time is 0. Otherwise
                        // it is the current time minus the last boot time. For example, a current
                        // time of 5000 and a last boot of 4200 give 800, which is passed to
                        // CheckHealMakePointTimeOffLineTime.
                        if (GetInstance().GetLastBootTime() == -1) {
                            offlineAppliTime = 0;
                        } else {
                            offlineAppliTime = serverUnixTime_ - GetInstance().GetLastBootTime();
                        }

                        SetTodayWeek();
                        form.GameForm.CheckHealMakePointTimeOffLineTime(offlineAppliTime);
                    }
                } catch (System.Exception e) {
                    if (Config.DEBUG) {
                        kairo.unity.util.Log.Info(e);
                    }

                    serverUnixTime_ = -1;
                }

                form.TitleForm.SetErrorId(68);

                // The first seven shelves copy their restored amountsOfGoods_ into shelfReserve_
                // and then recompute their trend boost. This runs after all sections, including
                // trendSweets_, have been read. shelf_ must hold at least seven entries.
                for (int i = 0; i < 7; ++i) {
                    form.GameForm.shelfReserve_[i] = ((data.Shelf) form.GameForm.shelf_.ElementAt(i)).amountsOfGoods_;
                    ((data.Shelf) form.GameForm.shelf_.ElementAt(i)).CulcTrendBoost();
                }

                form.TitleForm.SetErrorId(69);
            } finally {
                // The finally block closes whichever stream was assigned last and then the record
                // store. It runs on both success and failure, and it nulls both locals.
                if (bais != null) {
                    bais.Close();
                }

                bais = null;

                if (record != null) {
                    record.CloseRecordStore();
                }

                record = null;
            }

            // Linear filtering is enabled only when save_.ints[56] is exactly 1. Any other value
            // disables it. This line runs only if no exception escaped the try block.
            canvas_.SetLinearFilterEnable(save_.ints[56] == 1);
        }
    }
}
