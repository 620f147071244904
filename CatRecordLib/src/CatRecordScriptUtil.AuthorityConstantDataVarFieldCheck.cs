/*
 * Decides whether a given name belongs to a fixed set of accepted field names, returning true or
 * false and changing no state. A name is accepted only when it exactly equals one of the string
 * constants in a single switch, so the set can change only by editing the case labels. The
 * accepted names are "v002", "v004", "v009", every "v" followed by three digits from "010" through
 * "999", and the lone "v1400", which makes 994 names in all. The method is internal and static, so
 * only code in the same assembly can call it, and no instance of the class is needed.
 */
using System.Xml.XPath;

namespace CatRecordLib
{
    public partial class CatRecordScriptUtil
    {
        /// <summary>
        /// IsValidAuthCDVarField takes the candidate name as it is, with no trimming or case
        /// folding, so " v010", "V010" and "v010 " all come back false. It reads nothing but its
        /// argument and writes nothing, so repeated calls with the same input always give the same
        /// answer.
        /// </summary>
        internal static bool IsValidAuthCDVarField(string sName)
        {
            // The result starts as false, and only the matched case group sets it to true. Any
            // name that reaches no case label, including the empty string, therefore falls through
            // to the final return with false. There is no default branch; this starting value does
            // that job.
            bool bResult = false;
            // The switch uses ordinary string equality, which is ordinal and case-sensitive, so a
            // match needs the same characters in the same order and the same length. A null name
            // matches none of the constant labels, and because there is no default label the
            // switch simply ends, leaving the result false rather than throwing.
            switch (sName)
            {
                // Below ten only three names are accepted: "v002", "v004" and "v009". The others
                // in that range, "v000", "v001", "v003" and "v005" through "v008", have no label
                // and return false, so accepting any of them means adding a case here.
                case "v002": case "v004": case "v009":
                // From this row on, every three-digit number is listed with no gaps, ten per row,
                // starting at "v010". The digits must be zero-padded to three places: "v010" is
                // accepted but "v10" and "v0010" are not, since each label is a literal string and
                // nothing parses a number.
                case "v010": case "v011": case "v012": case "v013": case "v014": case "v015": case "v016": case "v017": case "v018": case "v019":
                case "v020": case "v021": case "v022": case "v023": case "v024": case "v025": case "v026": case "v027": case "v028": case "v029":
                case "v030": case "v031": case "v032": case "v033": case "v034": case "v035": case "v036": case "v037": case "v038": case "v039":
                case "v040": case "v041": case "v042": case "v043": case "v044": case "v045": case "v046": case "v047": case "v048": case "v049":
                case "v050": case "v051": case "v052": case "v053": case "v054": case "v055": case "v056": case "v057": case "v058": case "v059":
                case "v060": case "v061": case "v062": case "v063": case "v064": case "v065": case "v066": case "v067": case "v068": case "v069":
                case "v070": case "v071": case "v072": case "v073": case "v074": case "v075": case "v076": case "v077": case "v078": case "v079":
                case "v080": case "v081": case "v082": case "v083": case "v084": case "v085": case "v086": case "v087": case "v088": case "v089":
                case "v090": case "v091": case "v092": case "v093": case "v094": case "v095": case "v096": case "v097": case "v098": case "v099":
                // Rows go up in steps of ten, so a name's row is found from its tens digit: "v105"
                // lies in the row that begins with "v100" and is accepted. All these labels share
                // one body, so the order of the rows matters only for reading. C# rejects the same
                // label appearing twice in one switch, so an accidental duplicate stops the build
                // instead of passing silently.
                case "v100": case "v101": case "v102": case "v103": case "v104": case "v105": case "v106": case "v107": case "v108": case "v109":
                case "v110": case "v111": case "v112": case "v113": case "v114": case "v115": case "v116": case "v117": case "v118": case "v119":
                case "v120": case "v121": case "v122": case "v123": case "v124": case "v125": case "v126": case "v127": case "v128": case "v129":
                case "v130": case "v131": case "v132": case "v133": case "v134": case "v135": case "v136": case "v137": case "v138": case "v139":
                case "v140": case "v141": case "v142": case "v143": case "v144": case "v145": case "v146": case "v147": case "v148": case "v149":
                case "v150": case "v151": case "v152": case "v153": case "v154": case "v155": case "v156": case "v157": case "v158": case "v159":
                case "v160": case "v161": case "v162": case "v163": case "v164": case "v165": case "v166": case "v167": case "v168": case "v169":
                case "v170": case "v171": case "v172": case "v173": case "v174": case "v175": case "v176": case "v177": case "v178": case "v179":
                case "v180": case "v181": case "v182": case "v183": case "v184": case "v185": case "v186": case "v187": case "v188": case "v189":
                case "v190": case "v191": case "v192": case "v193": case "v194": case "v195": case "v196": case "v197": case "v198": case "v199":
                case "v200": case "v201": case "v202": case "v203": case "v204": case "v205": case "v206": case "v207": case "v208": case "v209":
                case "v210": case "v211": case "v212": case "v213": case "v214": case "v215": case "v216": case "v217": case "v218": case "v219":
                case "v220": case "v221": case "v222": case "v223": case "v224": case "v225": case "v226": case "v227": case "v228": case "v229":
                case "v230": case "v231": case "v232": case "v233": case "v234": case "v235": case "v236": case "v237": case "v238": case "v239":
                case "v240": case "v241": case "v242": case "v243": case "v244": case "v245": case "v246": case "v247": case "v248": case "v249":
                case "v250": case "v251": case "v252": case "v253": case "v254": case "v255": case "v256": case "v257": case "v258": case "v259":
                case "v260": case "v261": case "v262": case "v263": case "v264": case "v265": case "v266": case "v267": case "v268": case "v269":
                case "v270": case "v271": case "v272": case "v273": case "v274": case "v275": case "v276": case "v277": case "v278": case "v279":
                case "v280": case "v281": case "v282": case "v283": case "v284": case "v285": case "v286": case "v287": case "v288": case "v289":
                case "v290": case "v291": case "v292": case "v293": case "v294": case "v295": case "v296": case "v297": case "v298": case "v299":
                case "v300": case "v301": case "v302": case "v303": case "v304": case "v305": case "v306": case "v307": case "v308": case "v309":
                case "v310": case "v311": case "v312": case "v313": case "v314": case "v315": case "v316": case "v317": case "v318": case "v319":
                case "v320": case "v321": case "v322": case "v323": case "v324": case "v325": case "v326": case "v327": case "v328": case "v329":
                case "v330": case "v331": case "v332": case "v333": case "v334": case "v335": case "v336": case "v337": case "v338": case "v339":
                case "v340": case "v341": case "v342": case "v343": case "v344": case "v345": case "v346": case "v347": case "v348": case "v349":
                case "v350": case "v351": case "v352": case "v353": case "v354": case "v355": case "v356": case "v357": case "v358": case "v359":
                case "v360": case "v361": case "v362": case "v363": case "v364": case "v365": case "v366": case "v367": case "v368": case "v369":
                case "v370": case "v371": case "v372": case "v373": case "v374": case "v375": case "v376": case "v377": case "v378": case "v379":
                case "v380": case "v381": case "v382": case "v383": case "v384": case "v385": case "v386": case "v387": case "v388": case "v389":
                case "v390": case "v391": case "v392": case "v393": case "v394": case "v395": case "v396": case "v397": case "v398": case "v399":
                case "v400": case "v401": case "v402": case "v403": case "v404": case "v405": case "v406": case "v407": case "v408": case "v409":
                case "v410": case "v411": case "v412": case "v413": case "v414": case "v415": case "v416": case "v417": case "v418": case "v419":
                case "v420": case "v421": case "v422": case "v423": case "v424": case "v425": case "v426": case "v427": case "v428": case "v429":
                case "v430": case "v431": case "v432": case "v433": case "v434": case "v435": case "v436": case "v437": case "v438": case "v439":
                case "v440": case "v441": case "v442": case "v443": case "v444": case "v445": case "v446": case "v447": case "v448": case "v449":
                case "v450": case "v451": case "v452": case "v453": case "v454": case "v455": case "v456": case "v457": case "v458": case "v459":
                case "v460": case "v461": case "v462": case "v463": case "v464": case "v465": case "v466": case "v467": case "v468": case "v469":
                case "v470": case "v471": case "v472": case "v473": case "v474": case "v475": case "v476": case "v477": case "v478": case "v479":
                case "v480": case "v481": case "v482": case "v483": case "v484": case "v485": case "v486": case "v487": case "v488": case "v489":
                case "v490": case "v491": case "v492": case "v493": case "v494": case "v495": case "v496": case "v497": case "v498": case "v499":
                // The run continues unchanged through the 500s. As a worked case, "v507" matches a
                // label in this row and sets the result to true, while "v5070", with four digits
                // after the letter, matches no label anywhere and returns false.
                case "v500": case "v501": case "v502": case "v503": case "v504": case "v505": case "v506": case "v507": case "v508": case "v509":
                case "v510": case "v511": case "v512": case "v513": case "v514": case "v515": case "v516": case "v517": case "v518": case "v519":
                case "v520": case "v521": case "v522": case "v523": case "v524": case "v525": case "v526": case "v527": case "v528": case "v529":
                case "v530": case "v531": case "v532": case "v533": case "v534": case "v535": case "v536": case "v537": case "v538": case "v539":
                case "v540": case "v541": case "v542": case "v543": case "v544": case "v545": case "v546": case "v547": case "v548": case "v549":
                case "v550": case "v551": case "v552": case "v553": case "v554": case "v555": case "v556": case "v557": case "v558": case "v559":
                case "v560": case "v561": case "v562": case "v563": case "v564": case "v565": case "v566": case "v567": case "v568": case "v569":
                case "v570": case "v571": case "v572": case "v573": case "v574": case "v575": case "v576": case "v577": case "v578": case "v579":
                case "v580": case "v581": case "v582": case "v583": case "v584": case "v585": case "v586": case "v587": case "v588": case "v589":
                case "v590": case "v591": case "v592": case "v593": case "v594": case "v595": case "v596": case "v597": case "v598": case "v599":
                case "v600": case "v601": case "v602": case "v603": case "v604": case "v605": case "v606": case "v607": case "v608": case "v609":
                case "v610": case "v611": case "v612": case "v613": case "v614": case "v615": case "v616": case "v617": case "v618": case "v619":
                case "v620": case "v621": case "v622": case "v623": case "v624": case "v625": case "v626": case "v627": case "v628": case "v629":
                case "v630": case "v631": case "v632": case "v633": case "v634": case "v635": case "v636": case "v637": case "v638": case "v639":
                case "v640": case "v641": case "v642": case "v643": case "v644": case "v645": case "v646": case "v647": case "v648": case "v649":
                case "v650": case "v651": case "v652": case "v653": case "v654": case "v655": case "v656": case "v657": case "v658": case "v659":
                case "v660": case "v661": case "v662": case "v663": case "v664": case "v665": case "v666": case "v667": case "v668": case "v669":
                case "v670": case "v671": case "v672": case "v673": case "v674": case "v675": case "v676": case "v677": case "v678": case "v679":
                case "v680": case "v681": case "v682": case "v683": case "v684": case "v685": case "v686": case "v687": case "v688": case "v689":
                case "v690": case "v691": case "v692": case "v693": case "v694": case "v695": case "v696": case "v697": case "v698": case "v699":
                case "v700": case "v701": case "v702": case "v703": case "v704": case "v705": case "v706": case "v707": case "v708": case "v709":
                case "v710": case "v711": case "v712": case "v713": case "v714": case "v715": case "v716": case "v717": case "v718": case "v719":
                case "v720": case "v721": case "v722": case "v723": case "v724": case "v725": case "v726": case "v727": case "v728": case "v729":
                case "v730": case "v731": case "v732": case "v733": case "v734": case "v735": case "v736": case "v737": case "v738": case "v739":
                case "v740": case "v741": case "v742": case "v743": case "v744": case "v745": case "v746": case "v747": case "v748": case "v749":
                case "v750": case "v751": case "v752": case "v753": case "v754": case "v755": case "v756": case "v757": case "v758": case "v759":
                case "v760": case "v761": case "v762": case "v763": case "v764": case "v765": case "v766": case "v767": case "v768": case "v769":
                case "v770": case "v771": case "v772": case "v773": case "v774": case "v775": case "v776": case "v777": case "v778": case "v779":
                case "v780": case "v781": case "v782": case "v783": case "v784": case "v785": case "v786": case "v787": case "v788": case "v789":
                case "v790": case "v791": case "v792": case "v793": case "v794": case "v795": case "v796": case "v797": case "v798": case "v799":
                case "v800": case "v801": case "v802": case "v803": case "v804": case "v805": case "v806": case "v807": case "v808": case "v809":
                case "v810": case "v811": case "v812": case "v813": case "v814": case "v815": case "v816": case "v817": case "v818": case "v819":
                case "v820": case "v821": case "v822": case "v823": case "v824": case "v825": case "v826": case "v827": case "v828": case "v829":
                case "v830": case "v831": case "v832": case "v833": case "v834": case "v835": case "v836": case "v837": case "v838": case "v839":
                case "v840": case "v841": case "v842": case "v843": case "v844": case "v845": case "v846": case "v847": case "v848": case "v849":
                case "v850": case "v851": case "v852": case "v853": case "v854": case "v855": case "v856": case "v857": case "v858": case "v859":
                case "v860": case "v861": case "v862": case "v863": case "v864": case "v865": case "v866": case "v867": case "v868": case "v869":
                case "v870": case "v871": case "v872": case "v873": case "v874": case "v875": case "v876": case "v877": case "v878": case "v879":
                case "v880": case "v881": case "v882": case "v883": case "v884": case "v885": case "v886": case "v887": case "v888": case "v889":
                case "v890": case "v891": case "v892": case "v893": case "v894": case "v895": case "v896": case "v897": case "v898": case "v899":
                case "v900": case "v901": case "v902": case "v903": case "v904": case "v905": case "v906": case "v907": case "v908": case "v909":
                case "v910": case "v911": case "v912": case "v913": case "v914": case "v915": case "v916": case "v917": case "v918": case "v919":
                case "v920": case "v921": case "v922": case "v923": case "v924": case "v925": case "v926": case "v927": case "v928": case "v929":
                case "v930": case "v931": case "v932": case "v933": case "v934": case "v935": case "v936": case "v937": case "v938": case "v939":
                case "v940": case "v941": case "v942": case "v943": case "v944": case "v945": case "v946": case "v947": case "v948": case "v949":
                case "v950": case "v951": case "v952": case "v953": case "v954": case "v955": case "v956": case "v957": case "v958": case "v959":
                case "v960": case "v961": case "v962": case "v963": case "v964": case "v965": case "v966": case "v967": case "v968": case "v969":
                case "v970": case "v971": case "v972": case "v973": case "v974": case "v975": case "v976": case "v977": case "v978": case "v979":
                case "v980": case "v981": case "v982": case "v983": case "v984": case "v985": case "v986": case "v987": case "v988": case "v989":
                // This row closes the three-digit run at "v999". Counting from "v010" to "v999"
                // gives 990 names; adding the three names under ten and the one four-digit name
                // below gives 994 accepted names in all.
                case "v990": case "v991": case "v992": case "v993": case "v994": case "v995": case "v996": case "v997": case "v998": case "v999":
                // "v1400" is the only accepted name with four digits. It stands alone, so nearby
                // names such as "v1000", "v1399" or "v1401" are rejected. It shares the body of
                // every other label and so gives the same true result.
                case "v1400":
                    // Every accepted name reaches this one assignment, so a caller learns only
                    // that some label matched, not which one.
                    bResult = true;
                    // The break ends the shared section. C# requires it because a switch section
                    // may not fall through into another, even when, as here, no section follows.
                    break;
            }
            // The single exit returns whatever the switch left: true for any of the 994 listed
            // names, and false for everything else, including null and the empty string. Changing
            // the accepted set only means editing the labels above; this return needs no change.
            return bResult;
        }
    }
}
