#if NOT_UNITY
using SystemNotification;
#else
#endif

using System;
using kairo.unity.ui;
using touch = kairo.unity.surface.TouchEvent;
using data;
using main;
#if UNITY_ANDROID
using UnityEngine.Advertisements;
#endif

#if UNITY_5_3_OR_NEWER
namespace form {
#endif
	public partial class GameForm : MyFormBase {

		//-------------------------------------------------------------------------
		public static void WarikomiComeCustomer(bool dammy, int taskAmount) {
			// お客さん割り込みイベント発生
			nowComeCustomerAmount_++;

			int maxSelect = -1;	// どの商品を買いたいかの番号
			int appNum = SubForm.GetMoveSweetsAppSum();
			int tasNum = SubForm.GetMoveSweetsTasSum();
			int flaNum = SubForm.GetMoveSweetsFlaSum();

			int custId = 0;		// 購入見込みのお客様Id
			int custType = 0;	// 購入見込みのお客様Type

			// 最後のレコードからお客様データ抜き出し
			custId = ((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).comeCustomerId_;
			custType = ((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).comeCustomerType_;

			// 配置計画のお客様カスタム反映
			if(custType == 0) {	// 配置計画の人タイプは０で固定
				((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).GetCustomerFromPlan(SubForm.thisPlaceId_);
			}

			// 欲しいスイーツを持っている度
			int like1 = CheckMoveCustomerLikeSweets(moveSaleSweets_1, custId, custType);
			int like2 = CheckMoveCustomerLikeSweets(moveSaleSweets_2, custId, custType);
			int like3 = CheckMoveCustomerLikeSweets(moveSaleSweets_3, custId, custType);

			// 欲しいスイーツを持っている度（最大）
			int likeMax = like1;
			if(like2 > likeMax) likeMax = like2;
			if(like3 > likeMax) likeMax = like3;

			// どの商品を買うか決定
			switch(main.AppData.Random(3)) {
			case 0:
				if(like1 > 0)      maxSelect = 1;
				else if(like2 > 0) maxSelect = 2;
				else if(like3 > 0) maxSelect = 3;
				break;
			case 1:
				if(like2 > 0)      maxSelect = 2;
				else if(like3 > 0) maxSelect = 3;
				else if(like1 > 0) maxSelect = 1;
				break;
			case 2:
				if(like3 > 0)      maxSelect = 3;
				else if(like1 > 0) maxSelect = 1;
				else if(like2 > 0) maxSelect = 2;
				break;
			}

			// 指定スイーツがなかった
			if(maxSelect == -1) {
				// お客さんが去っていく事をします
				allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(6, 30, taskAmount, true));
			}
			// 指定スイーツがあった
			else {
				// お客さんが商品を見せてきます
				// 見せてきた商品の価格
				int sId = 0;
				int sweetsLike = 0;
				if(maxSelect == 1) {
					sweetsLike = like1;
					sId = moveSaleSweets_1.sellPrice_;
				}
				if(maxSelect == 2) {
					sweetsLike = like2;
					sId = moveSaleSweets_2.sellPrice_;
				}
				if(maxSelect == 3) {
					sweetsLike = like3;
					sId = moveSaleSweets_3.sellPrice_;
				}

				// 魅力をかき集める
				int charm = 0;
				int addRand = 0;
				int buyLimit;
				int buyLower;
				int plusBuyLimit;
				switch(sweetsLike) {
				case 1:
					charm = ((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 30;
					addRand += main.AppData.Random(2) + 1;
					plusBuyLimit = charm / 3;

					buyLimit = data.MoveSalesCustomer.GetBuyLimit(custId, charm);
					buyLimit += plusBuyLimit;
					if(addRand > buyLimit) addRand = buyLimit;

					buyLower = data.MoveSalesCustomer.GetBuyMinAmount(custId, charm);
					if(addRand < buyLower) addRand = buyLower;

					addRand *= GetMagBuyAmountFromLike(likeMax);	// 最も高い好感度で魅力倍増率を決定
					addRand /= 100;									// 100％で割る（元の換算調整）
					addRand += charm;
					
					if(buyAmount2bai_) { addRand *= 2; buyAmount2bai_ = false; }	// もしチラシの２倍効果ならば２倍する
					if(sId > data.MoveSalesCustomer.GetMoney(custId)) addRand /= 10;	// もし商品が高すぎれば１０分の１
					if(addRand <= 0) addRand = 1;	// もし０個以下になったら１個
					// お客さんが興味を示して購入個数計算します
					allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(2, 26, taskAmount, true, maxSelect, addRand));
					break;
				case 2:
					charm = ((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 20;
					addRand += main.AppData.Random(3) + 2;
					addRand += charm;
					plusBuyLimit = charm / 4;

					buyLimit = data.MoveSalesCustomer.GetBuyLimit(custId, charm);
					buyLimit += plusBuyLimit;
					if(addRand > buyLimit) addRand = buyLimit;

					buyLower = data.MoveSalesCustomer.GetBuyMinAmount(custId, charm);
					if(addRand < buyLower) addRand = buyLower;

					addRand *= GetMagBuyAmountFromLike(likeMax);	// 最も高い好感度で魅力倍増率を決定
					addRand /= 100;									// 100％で割る（元の換算調整）

					if(buyAmount2bai_) { addRand *= 2; buyAmount2bai_ = false; }	// もしチラシの２倍効果ならば２倍する
					if(sId > data.MoveSalesCustomer.GetMoney(custId)) addRand /= 3;	// もし商品が高すぎれば３分の１
					if(addRand <= 0) addRand = 1;	// もし０個以下になったら１個
					// お客さんが興味を示して購入個数計算します
					allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(3, 27, taskAmount, true, maxSelect, addRand));
					break;
				case 3:
					charm = ((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 10;
					addRand += main.AppData.Random(4) + 3;
					addRand += charm;
					plusBuyLimit = charm / 8;

					buyLimit = data.MoveSalesCustomer.GetBuyLimit(custId, charm);
					buyLimit += plusBuyLimit;
					if(addRand > buyLimit) addRand = buyLimit;

					buyLower = data.MoveSalesCustomer.GetBuyMinAmount(custId, charm);
					if(addRand < buyLower) addRand = buyLower;

					addRand *= GetMagBuyAmountFromLike(likeMax);	// 最も高い好感度で魅力倍増率を決定
					addRand /= 100;									// 100％で割る（元の換算調整）

					if(buyAmount2bai_) { addRand *= 2; buyAmount2bai_ = false; }	// もしチラシの２倍効果ならば２倍する
					if(sId > data.MoveSalesCustomer.GetMoney(custId)) addRand /= 3;	// もし商品が高すぎれば３分の１
					if(addRand <= 0) addRand = 1;	// もし０個以下になったら１個
					// お客さんが興味を示して購入個数計算します
					allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(4, 28, taskAmount, true, maxSelect, addRand));
					break;
				case 4:
					charm = ((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 7;
					addRand += main.AppData.Random(5) + 4;
					addRand += charm;
					plusBuyLimit = charm / 10;

					buyLimit = data.MoveSalesCustomer.GetBuyLimit(custId, charm);
					buyLimit += plusBuyLimit;
					if(addRand > buyLimit) addRand = buyLimit;

					buyLower = data.MoveSalesCustomer.GetBuyMinAmount(custId, charm);
					if(addRand < buyLower) addRand = buyLower;

					addRand *= GetMagBuyAmountFromLike(likeMax);	// 最も高い好感度で魅力倍増率を決定
					addRand /= 100;									// 100％で割る（元の換算調整）

					if(buyAmount2bai_) { addRand *= 2; buyAmount2bai_ = false; }	// もしチラシの２倍効果ならば２倍する
					if(sId > data.MoveSalesCustomer.GetMoney(custId)) addRand /= 3;	// もし商品が高すぎれば３分の１
					if(addRand <= 0) addRand = 1;	// もし０個以下になったら１個
					// お客さんが興味を示して購入個数計算します
					allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(5, 29, taskAmount, true, maxSelect, addRand));
					break;
				case 5:
					charm = ((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 5;
					addRand += main.AppData.Random(7) + 4;
					addRand += charm;
					plusBuyLimit = charm / 12;

					buyLimit = data.MoveSalesCustomer.GetBuyLimit(custId, charm);
					buyLimit += plusBuyLimit;
					if(addRand > buyLimit) addRand = buyLimit;

					buyLower = data.MoveSalesCustomer.GetBuyMinAmount(custId, charm);
					if(addRand < buyLower) addRand = buyLower;

					addRand *= GetMagBuyAmountFromLike(likeMax);	// 最も高い好感度で魅力倍増率を決定
					addRand /= 100;									// 100％で割る（元の換算調整）

					if(buyAmount2bai_) { addRand *= 2; buyAmount2bai_ = false; }	// もしチラシの２倍効果ならば２倍する
					if(sId > data.MoveSalesCustomer.GetMoney(custId)) addRand /= 3;	// もし商品が高すぎれば３分の１
					if(addRand <= 0) addRand = 1;	// もし０個以下になったら１個
					// お客さんが興味を示して購入個数計算します
					allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(5, 29, taskAmount, true, maxSelect, addRand));
					break;
				}

				// 購入個数により、減っていくスタミナを決定
				int staminaValue = data.MoveSalesCustomer.GetBuyDamage(custId);
				int subStamina = GetReduceStaminaFromLike(likeMax);
				staminaValue *= subStamina;
				staminaValue /= 100;

				// お客さんが興味を示した場合、商品を見せるお話になる
				int moveCount = allMoveSellOccurenece_.Size();
				((data.MoveSellOccurence)allMoveSellOccurenece_.ElementAt(moveCount - 2)).SubNowStamina(staminaValue);					// お客さん
				((data.MoveSellOccurence)allMoveSellOccurenece_.ElementAt(moveCount - 2)).likeSweetsPoint_ = likeMax;					// 好感度
				((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).SubNowStamina(staminaValue);				// 商品
				((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).likeSweetsPoint_ = likeMax;					// 好感度

				// お客さんが売上を増やしたってことも
				int moneyValue = 0;
				if(maxSelect == 1) moneyValue = moveSaleSweets_1.sellPrice_;
				if(maxSelect == 2) moneyValue = moveSaleSweets_2.sellPrice_;
				if(maxSelect == 3) moneyValue = moveSaleSweets_3.sellPrice_;
				((data.MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowMoney_ += (moneyValue * addRand);

				// 一応宝ゲットイベントも
				data.MoveSalesCustomer movSalCus = new data.MoveSalesCustomer(custId);
				int weekBonus = addRand;
				if(main.AppData.WeeklyBonusNow(5)) {	// 週間ボーナスは高確率
					weekBonus += main.AppData.Random(10) + 2;
				}
				weekBonus /= 2;	// ドロップ確率変なので調整
				if(weekBonus > 128) weekBonus = 128;
				int[] dropItem = movSalCus.GetNowDropItem(weekBonus);
				if(dropItem[1] != -1) {
					if(dropItem[0] == 0) {
						if(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ >= ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).haveTresureLimit_) {
							allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(53, FLAG_ADD_KAIZOU_EX, taskAmount, true));
							if(SubForm.planNow_[0] == 7) {	// 最上部大学のみ空に限界
								allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(FLAG_ADD_LIMIT_99999, 97, taskAmount, true));
							}
						} else {
							allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(16, 36, taskAmount, true));
							((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ += 1;
						}
					}
					if(dropItem[0] == 1) {
						if(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ >= ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).haveTresureLimit_) {
							allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(53, FLAG_ADD_KOKOROE, taskAmount, true));
							if(SubForm.planNow_[0] == 7) {	// 最上部大学のみ空に限界
								allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(FLAG_ADD_LIMIT_99999, 97, taskAmount, true));
							}
						} else {
							allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(16, 39, taskAmount, true));
							((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ += 1;
							if(SubForm.planNow_[0] == 6) {	// 横断歩道のみ空に限界
								allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(FLAG_ADD_LIMIT_9999, 96, taskAmount, true));
							}
						}
					}
					if(dropItem[0] == 2) {
						if(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ >= ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).haveTresureLimit_) {
							allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(53, FLAG_MAKE_C, taskAmount, true));
							if(SubForm.planNow_[0] == 7) {	// 最上部大学のみ空に限界
								allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(FLAG_ADD_LIMIT_99999, 97, taskAmount, true));
							}
						} else {
							allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(16, 40, taskAmount, true));
							((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ += 1;
							if(SubForm.planNow_[0] == 6) {	// 横断歩道のみ空に限界
								allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(FLAG_ADD_LIMIT_9999, 96, taskAmount, true));
							}
						}
					}
                }
				else {
                    if(SubForm.planNow_[0] == 4) {  // 街のみ終了したらイベントフラグセット
                        allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(79, 94, taskAmount, true));
                    }
                }
			}
		}

		//-------------------------------------------------------------------------
		public static int GetMoveAvailPlaceAmount(int lv) {
			int value = 0;
			int itemLv = lv;
			if(itemLv >= 1) value++;			// 空地
			if(itemLv >= 3) value++;			// 学校
			if(itemLv >= 5) value++;			// 展望
			if(itemLv >= 9) value++;			// 詰所
			if(itemLv >= 16) value++;			// 廃墟
			if(itemLv >= 21) value++;			// 街中
			if(itemLv >= 25) value++;			// 宝石箱
			if(itemLv >= 29) value++;			// 横断歩道
			if(itemLv >= 36) value++;			// 覗

			if(itemLv >= 41) value++;			// 訓練所
			if(itemLv >= 48) value++;			// 大学
			
			return value ;
		}
		//-------------------------------------------------------------------------
		public static int GetMoveAvailTimeAmount(int lv) {
			int value = 0 ;
			int itemLv = lv ;
			if(itemLv >= 1) value ++ ;			// 個数
			if(itemLv >= 2) value ++ ;			// 個数
			if(itemLv >= 6) value ++ ;			// 個数
			if(itemLv >= 12) value ++ ;			// 個数
			if(itemLv >= 19) value ++ ;			// 個数
			
			return value ;
		}
		//-------------------------------------------------------------------------
		public static int GetMoveAvailPlanAmount(int lv) {
			int value = 0 ;
			int itemLv = lv ;
			if(itemLv >= 1) value ++ ;			// 個数
			if(itemLv >= 4) value ++ ;			// 個数
			if(itemLv >= 10) value ++ ;			// 個数
			if(itemLv >= 17) value ++ ;			// 個数
			if(itemLv >= 23) value ++ ;			// 個数
			if(itemLv >= 30) value ++ ;			// 個数
			if(itemLv >= 38) value ++ ;			// 個数
			if(itemLv >= 46) value ++ ;			// 個数
			
			return value ;
		}
		
		public static void MoveSellCheckNewEvent() {
			addEvent_[0] = -1;
			addEvent_[1] = -1;
			
			int newLv = GetMoveSaleLv() + 1;
			int oldLv = GetMoveSaleLv();
			int countNew = 0;
			int countOld = 0;

			// 新しい項目が増えたかチェック
			// 配置可能場所が増えた
			countNew = GetMoveAvailPlaceAmount(newLv);
			countOld = GetMoveAvailPlaceAmount(oldLv);
			if(countNew > countOld) {
				// where to
				int idx = 0;
				if(newLv == 3) idx = 2;
				if(newLv == 5) idx = 3;
				if(newLv == 9) idx = 4;
				if(newLv == 16) idx = 5;
				if(newLv == 21) idx = 6;
				if(newLv == 25) idx = 7;
				if(newLv == 29) idx = 8;
				if(newLv == 36) idx = 9;

				if(newLv == 41) idx = 10;
				if(newLv == 48) idx = 11;

				addEvent_[0] = 0;
				addEvent_[1] = idx;
			}
			// 営業可能時間が増えた
			countNew = GetMoveAvailTimeAmount(newLv);
			countOld = GetMoveAvailTimeAmount(oldLv);
			if(countNew > countOld) {
				// where to
				int idx = 0;
				if(newLv == 2) idx = 2;
				if(newLv == 6) idx = 3;
				if(newLv == 12) idx = 4;
				if(newLv == 19) idx = 5;

				addEvent_[0] = 1;
				addEvent_[1] = idx;
			}
			// 配置計画可能項目が増えた
			countNew = GetMoveAvailPlanAmount(newLv);
			countOld = GetMoveAvailPlanAmount(oldLv);
			if(countNew > countOld) {
				// where to
				int idx = 0;
				if(newLv == 4) idx = 2;
				if(newLv == 10) idx = 3;
				if(newLv == 17) idx = 4;
				if(newLv == 23) idx = 5;
				if(newLv == 30) idx = 6;
				if(newLv == 38) idx = 7;
				if(newLv == 46) idx = 8;

				addEvent_[0] = 2;
				addEvent_[1] = idx;
			}
			
			// 新項目が増えたことをメッセージ
			string comStr = string.Empty;
			// いずれの場所が解禁となった
			if(addEvent_[0] != -1) {
				// 配置場所
				if(addEvent_[0] == 0) {
					if(addEvent_[1] == 2) comStr = data.MoveSellOccurence.GetPlaceName(1);
					if(addEvent_[1] == 3) comStr = data.MoveSellOccurence.GetPlaceName(2);
					if(addEvent_[1] == 4) comStr = data.MoveSellOccurence.GetPlaceName(3);
					if(addEvent_[1] == 5) comStr = data.MoveSellOccurence.GetPlaceName(4);
					if(addEvent_[1] == 6) comStr = data.MoveSellOccurence.GetPlaceName(5);
					if(addEvent_[1] == 7) comStr = data.MoveSellOccurence.GetPlaceName(6);
					if(addEvent_[1] == 8) comStr = data.MoveSellOccurence.GetPlaceName(7);
					if(addEvent_[1] == 9) comStr = data.MoveSellOccurence.GetPlaceName(8);

					if(addEvent_[1] == 10) comStr = data.MoveSellOccurence.GetPlaceName(9);
					if(addEvent_[1] == 11) comStr = data.MoveSellOccurence.GetPlaceName(10);

					comStr += "に販売でいけるようになりました";
				}
				// 営業時間
				if(addEvent_[0] == 1) {
					if(addEvent_[1] == 2) comStr = "１時間";
					if(addEvent_[1] == 3) comStr = "２時間";
					if(addEvent_[1] == 4) comStr = "４時間";
					if(addEvent_[1] == 5) comStr = "８時間";



					comStr += "の営業が可能になりました";
				}
				// 配置計画
				if(addEvent_[0] == 2) {
					if(addEvent_[1] == 2) comStr = "ﾌﾟﾗﾝ2";
					if(addEvent_[1] == 3) comStr = "ﾌﾟﾗﾝ3";
					if(addEvent_[1] == 4) comStr = "ﾌﾟﾗﾝ4";
					if(addEvent_[1] == 5) comStr = "ﾌﾟﾗﾝ5";
					if(addEvent_[1] == 6) comStr = "ﾌﾟﾗﾝ6";
					if(addEvent_[1] == 7) comStr = "ﾌﾟﾗﾝ7";
					if(addEvent_[1] == 8) comStr = "ﾌﾟﾗﾝ8";

					comStr += "が使用可能になりました";
				}
			}
		}
		public int GetGameWidth() {
			return view_.GetGameWidth() ;
		}
		public int GetGameHeight() {
			return (view_.GetGameHeight()-24) ;
		}

		//---------------------------------------------------
		// 場所選択に戻る場合、背景が同じ場合は背景を再生成しないフラグ処理
		//---------------------------------------------------
		internal static void CheckMoveSalesBackBlack() {
		    if(SubForm.back_black == 2) { SubForm.back_black = 1; }
		}

		public override int GetTouchValue(int type, int index) {
			type = (int)((int)type & 0xFFFF0000);
			switch(type) {
			case 0x1B0000: // main_menu_select
				return mainMenuSelect_ ;
			case 0x1C0000: // sub_menu_select
				return subMenuSelect_ ;
			case 0x1E0000:
				return main.AppData.reformSelect_;
			default:
				return base.GetTouchValue(type, index);
			}
		}
		public override void SetTouchValue(int type, int value) {
			type = (int)((int)type & 0xFFFF0000);
			switch(type) {
			case 0x1B0000: // main_menu_select
				mainMenuSelect_ = value ;
				break ;
			case 0x1C0000: // sub_menu_select
				subMenuSelect_ = value ;
				break ;
			case 0x1E0000:
				main.AppData.reformSelect_ = value;
				break;
			default:
				base.SetTouchValue(type, value);
				break ;
			}
		}
		
		//画面外表示
		public static void DrawYohaku(kairo.unity.ui.Graphics g, int game_h) {
			int origin_x = g.GetOriginX();
			int origin_y = g.GetOriginY();
			
			int mijikai = game_h;
			if(mijikai < 330) return ;
			g.SetOrigin(0, 0);
			
			int kuro_h = (mijikai-330)/2 ;
			int loop   = (kuro_h/19)+1 ;
			
			g.SetColor(22, 22, 22);
			g.FillRect(0,0, 240,kuro_h);
			g.SetColor(125,119,116);
			g.FillRect(0,game_h-kuro_h-53,240,kuro_h);

			g.SetOrigin(origin_x,origin_y);
		}
		
		public override bool OnTouchEvent(touch e) {
			if(e.component.id==17) {
				OnTouchCamera(e.type, e.component.value, e);
				return false;
			}
			return true;
		}
	}
#if UNITY_5_3_OR_NEWER
}
#endif
