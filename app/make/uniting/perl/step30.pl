# Stand-in for step 30 of the product's Perl site builder: the side menu of the pages (inc/side.inc), the
# modules placed on the side bars (DT_MODULE, SIDE_KBN other than S = stock) in their order, free
# modules with their HTML (DT_MODULE_FREE).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my $text = "<div id=\"side\">\n";
for my $m (rows("SELECT M.MODULE_NAME, F.HTML FROM DT_MODULE M LEFT JOIN DT_MODULE_FREE F ON F.SITE_ID = M.SITE_ID AND F.MODULE_ID = M.MODULE_ID "
        . "WHERE M.SITE_ID = \@site AND M.SIDE_KBN <> 'S' ORDER BY M.SIDE_KBN, M.SIDEBAR_DISP")) {
    $text .= '<div class="module">' . ($m->[1] ne '' ? $m->[1] : html($m->[0])) . "</div>\n";
}
write_file('inc/side.inc', "$text</div>\n");
dump_tables(qw(DT_MODULE DT_MODULE_FREE DT_MODULE_PROFILE DT_MODULE_SLIDESHOW DT_MODULE_ITEM_LIST DT_MODULE_CATEGORY_LINK
    DT_MODULE_PAGE_LINK DT_MODULE_PICKUP_ITEM DT_LAYOUT_HMENU1 DT_LAYOUT_HMENU2 DT_LAYOUT_PARTS));
