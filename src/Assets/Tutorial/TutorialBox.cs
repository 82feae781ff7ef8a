/*
 * Defines one step of a tutorial whose steps are numbered ids linked into a branching chain. A
 * caller first runs init with a step id. That sets the step's message and button flag and returns
 * the ids of the steps that can follow. After every box has been initialised, setupNextBox turns
 * those ids into references to the matching boxes, and hasNextButton reports the flag chosen by
 * the last init. Only the exact ids handled in init produce text and successors; any other id
 * leaves the message empty and yields an empty list.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialBox : MonoBehaviour
{
	/// <summary>
	/// Step id copied from the argument of init. setupNextBox matches on it, so every box must have
	/// run init before any box resolves its successors.
	/// </summary>
	public int identifier;
	/// <summary>
	/// Successor boxes, kept in the order of the ids init returned. The whole list is replaced on
	/// each call to setupNextBox.
	/// </summary>
	public List<TutorialBox> nextStep;
	/// <summary>
	/// Cleared at the start of every init call. It stays empty when the id matches no case, and
	/// also for step 1161, whose case assigns an empty string.
	/// </summary>
	public string message;
	/// <summary>
	/// English texts whose names follow the step ids. init assigns its own text to message and does
	/// not read these constants.
	/// </summary>
	public const string MESSAGEID11 = "Welcome! I am your advisor.\nI am here to help you make\nprofits of the upcoming war.";
	public const string MESSAGEID12 = "Tap this to go back \nto the main menu.";
	public const string MESSAGEID14 = "Tap this to close \nthe tutorial.";
	public const string MESSAGEID16 = "To make money, you have to sell\nweapons.";
	public const string MESSAGEID18 = "To sell weapons you have to buy\nthem first.\n\nSWIPE THE SCREEN DOWN TO \nTHE WEAPON MARKET.";
	public const string MESSAGEID21 = "To close the tutorial, go \nback to the battlefield screen \nand press the question \n mark on the top right corner.";
	public const string MESSAGEID101 = "TAP ON A WEAPON.";	
	public const string MESSAGEID200 = "TAP ON BUY!";	
	public const string MESSAGEID300 = "Now you own a weapon, but you \nhave to decide to whom you \nsell it.";	
	public const string MESSAGEID400 = "To sell it to the blue country, \n\nDRAG THE WEAPON TO THE \nBLUE FLAG.";
	public const string MESSAGEID500 = "To sell it to the red country, \n\nDRAG THE WEAPON TO THE \nRED FLAG.";
	public const string MESSAGEID501 = "To sell it to the blue country, \n\nDRAG THE WEAPON TO THE OTHER \nFLAG.";
	public const string MESSAGEID600 = "You are now ready to make money. \n\nSWIPE THE SCREEN UP TO THE \nBATTLEFIELD.";
	public const string MESSAGEID700 = "TAP THE BUBBLES TO MAKE \nMONEY!";	
	public const string MESSAGEID1001 = "When soldiers reach the \nboundary, it moves the \nother way. ";	
	public const string MESSAGEID1011 = "If the boundary reaches either \nend of the screen, the war is \nover, and so is your game.";	
	public const string MESSAGEID1021 = "You need to sell new weapons. \n\nGO TO THE WEAPON MARKET.";	
	public const string MESSAGEID1031 = "Once again, you select and buy \na weapon. \n\nSELECT AND BUY A WEAPON!";		
	public const string MESSAGEID1041 = "REPLACE THE BLUE NATION \nWEAPON BY DRAGGING THE \nWEAPON TO THE BLUE FLAG.";		
	public const string MESSAGEID1042 = "REPLACE THE RED NATION \nWEAPON BY DRAGGING THE \nWEAPON TO THE RED FLAG.";		
	public const string MESSAGEID1101 = "Excellent! Go back to the \nbattlefield and sell more \nguns now!";		
	public const string MESSAGEID1111 = "Once again, weapon interest is low. \n\nAGAIN, BUY NEW WEAPONS.";		
	public const string MESSAGEID1201 = "Great! Now, let's see how either \nnation is doing. \n\nSWIPE LEFT OR RIGHT. ";		
	public const string MESSAGEID1301 = "The colored buildings represent \nthe nation interest in the war.";	
	public const string MESSAGEID1307 = "Notice that TIME IS PAUSED on \nevery screen EXCEPT the \nBATTLEFIELD.";	
	public const string MESSAGEID1311 = "The right building is the government \nbuilding. \n\nCLICK ON THE GOVERNMENT BUILDING.";	
	public const string MESSAGEID1312 = "The left building is the government \nbuilding. \n\nCLICK ON THE GOVERNMENT BUILDING.";	
	public const string MESSAGEID_POP1 = "This is the media building. You \ncan \"invest\" money every month \nin medias to increase war popu-\nlarity among the population. ";	
	public const string MESSAGEID_GOV1 = "This is the government building. \nYou can immediately affect the \ngovernment interest in war by \neither bribing them or eliminating \nthose who are against the \nwar.";	
	public const string MESSAGEID_POP2 = "To increase the monthly \ninvestment, click on the right \narrow. \nPOPULATION INFLUENCES THE \nGOVERNMENT.";	
	public const string MESSAGEID_GOV2 = "IF THE GOVERNMENT WAR \nINTEREST REACHES 0%, THE \nNATION SURRENDERS THE WAR.";	
	public const string MESSAGEID1420x = "NOW CLICK ON THE OTHER \nCOLORED BUILDING. ";	
	public const string MESSAGEID1501 = "NOW GO BACK TO THE BATTLEFIELD.";	
	public const string MESSAGEID1701 = "Notice the flags on each barracks. \nThey represent the government's \ninterest in war. ";	
	public const string MESSAGEID1801 = "BE CAREFUL WHEN EITHER FLAG \nBECOMES WHITE.";	
	public const string MESSAGEID2001 = "It's now time to visit your \noffice. \nSWIPE THE SCREEN FROM THE \nTOP GOING DOWN.";	
	public const string MESSAGEID2051 = "In your office, you can calmly \nget some information about the \nwar and each nation.";	
	public const string MESSAGEID2061 = "The paper shown displays the \nlast news you have received \nfrom the war. You can learn \nthere if a nation is NEGOTIATING \nwith a COMPETITOR.";	
	public const string MESSAGEID2071 = "THE COMPETITOR WILL PREVENT \nYOU FROM SELLING WEAPONS TO \nTHAT COUNTRY. ";	
	public const string MESSAGEID2081 = "Finally, tapping on the red or \nblue card will display precious \ninformation from the respective \nnation.";	
	public const string MESSAGEID2101 = "The tutorial is now over. To recap: \n- Tap on agents' bubbles to make \nmoney. \n- Watch for the weapon interest \nand replace the weapon if needed.";
	public const string MESSAGEID2111 = "- Be careful about the boundary \nnot reaching either side of the \nscreen. \n- Also look for the flags on the \nbattlefield screen. ";	
	public const string MESSAGEID2121 = "- Look and help each nation from \ntime to time to make sure they want \nthe war. \n- Be careful about competitor \ninformations. ";	
	public const string MESSAGEID2131 = "Good luck! And \nget rich... or have people die \ntrying for you!";	
	public const string MESSAGEID_MARKET_UNDONE = "You are not done yet. \nGO BACK TO THE WEAPON \nMARKET.";	
	public const string MESSAGEID_MARKET2_UNDONE = "You are not done with the market \nyet. To close the tutorial, go \nback to the battlefield screen \nand press the question \nmark on the top right corner.";	
	public const string MESSAGEID_NATION_UNDONE = "You are not done with the nation \nyet. To close the tutorial, go \nback to the battlefield screen \nand press the question mark \non the top right corner.";	
	public const string MESSAGEID_FLAG_UNDONE = "You are not done with the flag \nyet. To close the tutorial, go \nback to the battlefield screen \nand press the question mark on \nthe top right corner.";	
	public const string MESSAGEID_OFFICE_UNDONE = "You are not done with the office \nyet. To close the tutorial, go \nback to the battlefield screen \nand press the question mark on \nthe top right corner.";
	/// <summary>
	/// Set by the matching case in init and read back by hasNextButton. An id that matches no case
	/// leaves it at the value from the previous init call, or false on a new box.
	/// </summary>
	private bool hasNext;

	/// <summary>
	/// Returns a new list on every call. The first id in the list is usually the step reached by
	/// going forward, and later ids point to steps whose text repeats a return instruction. For
	/// example, init(300) sets hasNext true and returns 400, 350, 500 and 501.
	/// </summary>
	public List<int> init( int id )
	{
		identifier = id;
		message = string.Empty;
		
		List<int> nextSteps = new List<int>();
		// The nested comparisons narrow the id into a range before the exact checks. For 1416: it
		// is not below 1400, is below 1550, is below 1430 and is not below 1416, so it reaches the
		// 1416 case. For 1100: it is below 1400, is not below 800 or 1100 and is below 1250, but
		// matches none of 1101 to 1201, so it falls through to the log.
		if ( id < 1400 )
		{
			if ( id < 800 )
			{
				if( id < 400 )
				{
					if( id < 200 )
					{
						if (id < 100)
						{
							// The opening chain runs 11, 12, 14, 16, 18. Each of these lists 21 as
							// its second successor, and 21 leads back to 11.
							if( id < 15)
							{
								if( id == 11)
								{
									message = "欢迎！\n我是你的顾问。\n我是来帮你在即将到来的\n战争中大赚一笔的。";
									hasNext = true;
									nextSteps.Add( 12 );
									nextSteps.Add( 21 );									
									return nextSteps;
								}
									
								if( id == 12)
								{
									message = "点击此返回主菜单。";
									hasNext = true;
									nextSteps.Add(14);
									nextSteps.Add( 21 );
									return nextSteps;
								}
									
								if( id == 14)
								{
									message = "点击关闭教程";
									hasNext = true;
									nextSteps.Add( 16 );
									nextSteps.Add( 21 );
									return nextSteps;
								}
							}
							else
							{
								if( id == 16)
								{
									message = "为了赚更多的钱，\n你需要出售武器。";
									hasNext = true;
									nextSteps.Add(18);
									nextSteps.Add( 21 );
									return nextSteps;
								}
									
								if( id == 18)
								{
									message = "在卖出这些武器之前，\n你首先要购买它们。扫动\n屏幕底部来打开武器市场。";
									// From this step hasNext is false, and the forward successor
									// 101 starts the next range of ids.
									hasNext = false;
									nextSteps.Add( 101 );
									nextSteps.Add( 21 );
									return nextSteps;
								}
								if ( id == 21)
								{
									message = "要关闭教程，\n请返回战场界面并\n点击右上角的问号。";
									hasNext = false;
									nextSteps.Add ( 11 );
									return nextSteps;
								}
							}
						}
						else 
						{
							// Ids 100 to 199 reach here, and only 101 and 150 have cases. 150
							// points back to 101, while 101 and 200 both list 150 as their second
							// successor.
							if( id == 101 )
							{							
								message = "点击武器";
								hasNext = false;
								nextSteps.Add( 200 );
								nextSteps.Add ( 150 );
								return nextSteps;						
							}
							if ( id == 150 )
							{
								message = "你还没有完成上一步。回到武器市场。";
								hasNext = false;
								nextSteps.Add( 101 );
								return nextSteps;
							}
						}
					}
					else if( id <300)
					{
						if( id == 200 )
						{
							message = "点击购买";
							hasNext = false;
							nextSteps.Add ( 300 );
							nextSteps.Add ( 150 );
							return nextSteps;
						}							
					}
					else 
					{
						// 300 is the only case with four successors. 350 points back to 300, so
						// the two ids form a loop.
						if( id == 300 )
						{							
							message = "现在你拥有了自己的武器，\n但你须要决定把它卖给谁。";
							hasNext = true;
							nextSteps.Add( 400 );
							nextSteps.Add( 350 );
							nextSteps.Add( 500 );
							nextSteps.Add( 501 );
							return nextSteps;						
						}
						
						if ( id == 350 )
						{
							message = "你还没有完成上一步。回到武器市场。";
							hasNext = false;
							nextSteps.Add( 300 );
							return nextSteps;
						}
					}
					
				}//end of id <400
				else if ( id <600)
				{
					if ( id< 500 )
					{
						if ( id == 400 )
						{
							message = "要将武器出售给蓝色国家，\n把武器拖动到蓝色的旗帜上";
							hasNext = false;
							nextSteps.Add ( 500 );
							nextSteps.Add ( 350);
							nextSteps.Add( 501 );
							return nextSteps;							
						}
						
						// 450 and 451 share their text with 150 and 350. They are listed only by
						// 500 and 501 respectively, and each returns to that step or offers 1001.
						if ( id== 450)
						{
							message = "你还没有完成上一步。回到武器市场。";
							hasNext = false;
							nextSteps.Add ( 500);
							nextSteps.Add (1001);
							return nextSteps;
						}
						if ( id== 451)
						{
							message = "你还没有完成上一步。回到武器市场。";
							hasNext = false;
							nextSteps.Add ( 501);
							nextSteps.Add (1001);
							return nextSteps;
						}
					}
					else
					{
						// 500 and 501 both lead to 600, then 700 and 1001, so the two selling
						// paths meet again there.
						if ( id== 500)
						{
							message = "要将武器出售给红色国家，\n把武器拖动到红色的旗帜上，";
							hasNext = false;
							nextSteps.Add ( 600);
							nextSteps.Add (450);
							return nextSteps;
						}
						if ( id == 501)
						{
							message = "要将武器出售给蓝色国家，\n把武器拖动到蓝色的旗帜上";
							hasNext = false;
							nextSteps.Add ( 600);
							nextSteps.Add (451);
							return nextSteps;
						}
					}
				}
				else
				{
					if (id == 600)
					{
						message = "你现在已经准备好赚钱了。\n滑动屏幕到战场上。";
						hasNext = false;
						nextSteps.Add ( 700);
						return nextSteps;
					}
					if (id == 700)
					{
						message = "点击泡泡赚钱！";
						hasNext = false;
						nextSteps.Add( 1001 );
						return nextSteps;
					}
				}
			}
			else if( id < 1100)
			{
				if ( id < 1030)
				{
					if ( id == 1001)
					{
						// 1001 and 1011 set hasNext true with a single successor each, forming a
						// straight run to 1021, which leads to 1031.
						message = "当士兵到达的边界，\n他们就会有新的武器装备。";
						hasNext = true;
						nextSteps.Add ( 1011 );
						return nextSteps;
					}
					if ( id == 1011)
					{
						message = "如果边界到达屏幕的两端，\n战争就结束了，\n你的游戏也随之结束。";
						hasNext = true;
						nextSteps.Add ( 1021 );
						return nextSteps;
					}
					if ( id == 1021)
					{
						message = "你需要出售新武器。\n去武器市场看看。";
						hasNext = false;
						nextSteps.Add ( 1031);
						return nextSteps;
					}					
				}
				else
				{
					// 1031 branches to 1041 or 1042 and lists 1021 as a way back. 1041 also offers
					// 1042 and its return step 1050, while 1042 returns through 1150. Both lead
					// forward to 1101.
					if ( id == 1031)
					{
						message = "再一次选择和购买武器。";
						hasNext = false;
						nextSteps.Add ( 1041);
						nextSteps.Add( 1042);
						nextSteps.Add( 1021);
						return nextSteps;
					}
					if ( id == 1041)
					{
						message = "把武器拖到蓝色旗帜上，\n取代蓝色国家现有的武器。";
						hasNext = false;
						nextSteps.Add ( 1101);
						nextSteps.Add (1050);
						
						nextSteps.Add( 1042);
						return nextSteps;
					}
					if ( id == 1042)
					{
						message = "把武器拖到红色旗帜上，\n取代红色国家现有的武器";
						hasNext = false;
						nextSteps.Add ( 1101);
						nextSteps.Add( 1150 );
						return nextSteps;
					}	
					if( id == 1050)
					{
						message = "你还没有完成上一步。\n要关闭教程，\n回到战场界面并点击\n右上角的问号。";
						hasNext = false;
						nextSteps.Add( 1041);
						return nextSteps;
					}				
				}
			}//end of id < 1100
			else if( id < 1250)
			{
				if ( id == 1101)
				{
					message = "做得好！\n回到战场，\n卖更多的枪吧！";
					hasNext = false;
					nextSteps.Add ( 1111);
					return nextSteps;
				}
				if ( id == 1111)
				{
					message = "武器的利润很低，再次购买新的武器。";
					hasNext = false;
					nextSteps.Add ( 1161);
					return nextSteps;
				}				
				if ( id == 1150)
				{
					message = "你还没有完成上一步。\n要关闭教程，\n回到战场界面并点击\n右上角的问号。";
					hasNext = false;
					nextSteps.Add( 1042);
					return nextSteps;
				}				
				// 1161 has no text and no button. It only joins 1111 to 1201, with 1250 as its
				// return step, and 1250 points back to 1161.
				if ( id == 1161)
				{
					message = string.Empty;
					hasNext = false;
					nextSteps.Add ( 1201);
					nextSteps.Add( 1250);
					return nextSteps;
				}
				if( id == 1201)
				{
					message = "真棒！\n让我们看看两个国家\n分别是怎么做的。\n向左或向右滑动。";
					hasNext = false;
					nextSteps.Add ( 1301 );
					nextSteps.Add ( 1302 );
					return nextSteps;
				}
			}
			else
			{
				if ( id == 1250)
				{
					message = "你还没有完成上一步。\n要关闭教程，\n回到战场界面并点击\n右上角的问号。";
					hasNext = false;
					nextSteps.Add( 1161);
					return nextSteps;
				}
				// Ids from 1250 to 1399 reach here. 1301 and 1302 start two parallel runs, 1301,
				// 1307, 1311 and 1302, 1308, 1312, whose texts match except at the last step. Each
				// step in both runs lists 1450 as its way back.
				if ( id == 1301)
				{
					message = "彩色建筑代表了国家对战争的兴趣。";
					hasNext = true;
					nextSteps.Add ( 1307 );
					nextSteps.Add ( 1450);
					return nextSteps;
				}
				if ( id == 1302)
				{
					message = "彩色建筑代表了国家对战争的兴趣。";
					hasNext = true;
					nextSteps.Add ( 1308 );
					nextSteps.Add ( 1450);
					return nextSteps;
				}
				if ( id == 1307)
				{
					message = "注意每个界面\n的时间都暂停了，\n除了战场的。";
					hasNext = true;
					nextSteps.Add( 1311);
					nextSteps.Add ( 1450);
					return nextSteps;
				}
				if ( id == 1308)
				{
					message = "注意每个界面\n的时间都暂停了，\n除了战场的。";
					hasNext = true;
					nextSteps.Add( 1312);
					nextSteps.Add ( 1450);
					return nextSteps;
				}
				// 1311 and 1312 offer the same choice of 1405 or 1406, so the two runs merge here.
				if ( id == 1311)
				{
					message = "右侧的建筑是政府\n大楼。点击政府大楼。";
					hasNext = false;
					nextSteps.Add ( 1405);
					nextSteps.Add( 1406 );
					nextSteps.Add ( 1450);
					return nextSteps;
				}
				if ( id == 1312)
				{
					message = "左边的建筑是政府\n大楼。点击政府大楼。";
					hasNext = false;
					nextSteps.Add ( 1405);
					nextSteps.Add( 1406 );
					nextSteps.Add ( 1450);
					return nextSteps;
				}
			}
		}
		else if ( id < 1550)
		{
			// Ids 1400 to 1549 reach here. Two runs cross: 1405, 1415, 1425, 1435, 1445 and 1406,
			// 1416, 1426, 1436, 1446, and both end at 1501. 1435 and 1445 repeat the texts of 1406
			// and 1416, and 1436 and 1446 repeat 1405 and 1415, with small differences in wording
			// or line breaks.
			if ( id < 1430)
			{
				if( id < 1416)
				{
					if( id == 1405)
					{
						message = "这是媒体大楼。\n你可以花费金钱在媒体上\n以增加人民每月对战争的兴趣。";
						hasNext = true;
						nextSteps.Add( 1415);
						nextSteps.Add ( 1450);
						return nextSteps;
					}
					if( id == 1406)
					{
						message = "这是国会大厦。\n你可以立即影响政府对战争的兴趣。\n要么贿赂他们，要么\n消灭那些反对战争的人。";
						hasNext = true;
						nextSteps.Add( 1416 );
						nextSteps.Add ( 1450);
						return nextSteps;
					}
					if( id == 1415)
					{
						message = "要增加每月投资，点击右箭头键。人口会影响政府。";
						hasNext = true;
						nextSteps.Add( 1425);
						nextSteps.Add ( 1450);
						return nextSteps;
					}
				} //id < 1416
				else
				{
					if( id == 1416)
					{
						message = "如果战争利益降为0%，\n国家将放弃战争";
						hasNext = true;
						nextSteps.Add( 1426 );
						nextSteps.Add ( 1450);
						return nextSteps;
					}
					if( id == 1425)
					{
						message = "现在点击另一\n种颜色的建筑。";
						hasNext = false;
						nextSteps.Add( 1435);
						nextSteps.Add ( 1450);
						return nextSteps;
					}					
					if( id == 1426)
					{
						message = "现在点击另一\n种颜色的建筑。";
						hasNext = false;
						nextSteps.Add( 1436);
						nextSteps.Add ( 1450);
						return nextSteps;
					}
				}
			} //id < 1430
			else if( id < 1450)
			{
				if( id < 1440)
				{
					if( id == 1435)
					{
						message = "这是国会大厦。\n你可以立即影响对政府对战争的兴趣。\n要么贿赂他们，要么\n消灭那些反对战争的人。";
						hasNext = true;
						nextSteps.Add( 1445 );
						nextSteps.Add ( 1450);
						return nextSteps;
					}
					if( id == 1436)
					{
						message = "这是媒体大楼。\n你可以花费金钱在媒体上\n以增加人民每月对战争的兴趣。";
						hasNext = true;
						nextSteps.Add( 1446);
						nextSteps.Add ( 1450);
						return nextSteps;
					}
				} //id < 1440
				else
				{
					if( id == 1445)
					{
						message = "如果战争利益降为0%，\n国家将放弃战争";
						hasNext = true;
						nextSteps.Add( 1501 );
						nextSteps.Add ( 1450);
						return nextSteps;
					}
					if( id == 1446)
					{
						message = "要增加每月投资，\n点击右箭头键。\n人口会影响政府。";
						hasNext = true;
						nextSteps.Add( 1501);
						nextSteps.Add ( 1450);
						return nextSteps;
					}
				}
			} //id < 1450
			else
			{
				// Every case from 1301 to 1446 lists 1450 as its return step, and 1450 offers 1301
				// and 1302 as its successors.
				if( id == 1450)
				{
					message = "你还没有完成上一步。\n要关闭教程，\n回到战场界面并点击\n右上角的问号。";
					hasNext = false;
					nextSteps.Add( 1301);
					nextSteps.Add ( 1302 );
					return nextSteps;
				}
				if( id == 1501)
				{
					message = "现在回到战场。";
					hasNext = false;
					nextSteps.Add( 1701 );
					return nextSteps;
				}
			}
		} //end id < 1550
		else if ( id < 2060)
		{
			// 1550 is the return step for 1701, 1801 and 2001, and it points to 1701. 2051 is the
			// first case to use 2050 instead, and 2050 points back to 2051.
			if ( id < 1850)
			{
				if( id == 1550)
				{
					message = "你还没有完成上一步。\n要关闭教程，\n回到战场界面并点击\n右上角的问号。";
					hasNext = false;
					nextSteps.Add( 1701 );
					return nextSteps;
				}
				if ( id == 1701)
				{
					message = "注意每个兵营的旗帜。\n他们代表了政府对战争的兴趣。";
					hasNext = true;
					nextSteps.Add( 1801 );
					nextSteps.Add ( 1550);
					return nextSteps;
				}
				if ( id == 1801)
				{
					message = "当国旗变白时要注意。";
					hasNext = true;
					nextSteps.Add( 2001 );
					nextSteps.Add ( 1550);
					return nextSteps;
				}
			}
			else
			{
				if ( id == 2001)
				{
					message = "是时候来到你的办公室了。\n由上至下滑动屏幕。";
					hasNext = false;
					nextSteps.Add( 2051 );
					nextSteps.Add ( 1550);
					return nextSteps;
				}
				if( id == 2050)
				{
					message = "你还没有完成上一步。\n要关闭教程，\n回到战场界面并点击\n右上角的问号。";
					hasNext = false;
					nextSteps.Add( 2051);
					return nextSteps;
				}
				if ( id == 2051)
				{
					message = "在你的办公室，\n你可以获取一些关于战争\n和每个国家的信息。";
					hasNext = true;
					nextSteps.Add ( 2061);
					nextSteps.Add ( 2050);
					return nextSteps;
				}
			}
		}//end id < 2060
		else if ( id < 2100)
		{
			if ( id == 2061 )
			{
				message = "该文件显示了你从战争中收\n到的最后一条消息。\n如果一个国家正在和一个竞\n争对手谈判，你便可以获悉。";
				hasNext = true;
				nextSteps.Add ( 2071);
				nextSteps.Add ( 2050);
				return nextSteps;
			}
			if ( id == 2071)
			{
				message = "竞争对手会阻止你向他国家出售武器。";
				hasNext = true;
				nextSteps.Add ( 2081);
				nextSteps.Add ( 2050);
				return nextSteps;
			}
			if ( id == 2081 )
			{
				message = "最后，点击红色或\n蓝色的卡片，将显示来自\n各自国家的重要信息。";
				hasNext = true;
				nextSteps.Add ( 2101);
				nextSteps.Add ( 2050);
				return nextSteps;
			}
		}
		else
		{
			// Ids of 2100 and above reach here. 2101 to 2121 each set hasNext true and list 2050
			// as their return step.
			if( id == 2101 )
			{
				message = "教程结束了。\n总结一下：点击代理泡沫赚取金钱。\n-注意武器的利润，如有必要，\n及时替换武器。";
				hasNext = true;
				nextSteps.Add( 2111);
				nextSteps.Add( 2050);
				return nextSteps;
			}
			if ( id == 2111)
			{
				message = "小心不要到达屏幕两边的边界。\n在战场界面上也要寻找旗帜";
				hasNext = true;
				nextSteps.Add( 2121);
				nextSteps.Add( 2050);
				return nextSteps;
			}
			if ( id == 2121 )
			{
				message = "时不时的观察和帮助每个国家，\n以确保他们想要继续进行战争-\n小心竞争对手的信息。";
				hasNext = true;
				nextSteps.Add( 2131);
				nextSteps.Add( 2050);
				return nextSteps;
			}
			// The last step turns the button off and returns an empty list, so setupNextBox gives
			// this box no successors.
			if (id == 2131)
			{
				message = "祝你好运!\n致富......或者让人们\n为了你而死去！";
				hasNext = false;
				return nextSteps;
			}
			
		}
		
		// Reached only when no exact case matched. The caller gets an empty list, the message
		// stays empty, and the text is written to the Unity console.
		Debug.Log ("有点不对劲。");
		return nextSteps;
	}

	/// <summary>
	/// For each id, in order, this adds the first box in listOfBoxes with that identifier. Ids with
	/// no matching box are skipped, and a repeated id adds the same box twice. For example, ids
	/// 1101 and 1150 give a two-item list in that order when both boxes exist, and a list holding
	/// only 1101 if the 1150 box is absent.
	/// </summary>
	public void setupNextBox( List< TutorialBox > listOfBoxes, List< int > idList)
	{
		List <TutorialBox> nextStep = new List<TutorialBox>();
		foreach ( int nextIdentifier in idList)
		{
			foreach (TutorialBox nextStepBox in listOfBoxes)
			{
				// The break keeps only the first box with a given identifier when listOfBoxes
				// holds duplicates.
				if( nextStepBox.identifier == nextIdentifier)
				{
					nextStep.Add( nextStepBox );
					break;
				}
			}
		}
		// A fresh list replaces the field rather than extending it, so calling this again discards
		// the earlier successors.
		this.nextStep = nextStep;
	}

	/// <summary>
	/// The flag comes from the most recent init call, so it only has a meaning after init has run.
	/// </summary>
	public bool hasNextButton()
	{
		return hasNext;
	}

}
