# Stand-in for step 44 of the product's Perl site builder: the pages. Each published page (DT_PAGE,
# PAGE_KIND 0 is a category) becomes index.html (the top page) or page<id>.html: its title, the header,
# horizontal menu (above or below the main image, H_MENU_POSI_KBN 1 or 2), main image, vertical menus
# and footer the other steps made, those the site's layout pattern shows (DT_LAYOUT_PATTERN), and the
# body of each part placed in its main article (DT_PARTS) in the parts area's position, interval and
# width (DT_LAYOUT_PARTS). For the real and test sites the images of the local folder (img, doc) go along.
use strict;
use warnings;
use FindBin;
use File::Copy qw(copy);
require "$FindBin::Bin/site.pl";
our ($OUT, $SITE_DIR);

my ($l) = rows("SELECT HEADER_DISP_KBN, H_MENU_AREA_DISP_KBN, MAIN_IMAGE_DISP_KBN, L_MENU1_DISP_KBN, L_MENU2_DISP_KBN, MAIN_ARTICLE_DISP_KBN, "
    . "FTTA_DISP_KBN, H_MENU_POSI_KBN FROM DT_LAYOUT L JOIN DT_LAYOUT_PATTERN P ON P.LAYOUT_PATTERN_ID = L.LAYOUT_PATTERN_ID WHERE L.SITE_ID = \@site");
$l ||= [1, 1, 1, 1, 1, 1, 1, '1'];
my @areas = qw(header menu mainimage side1 side2 main footer);
my %inc = map { $areas[$_] => $l->[$_] ? read_file("inc/$areas[$_].inc") : '' } 0 .. $#areas;
my ($area) = rows("SELECT DISP_POSITION, MODULE_INTERVAL, PARTS_WIDTH, PARTS_WIDTH_UNIT FROM DT_LAYOUT_PARTS WHERE SITE_ID = \@site");
$area ||= ['', '', '', ''];
my $parts_style = style(width => width($area->[2], $area->[3]), 'margin-bottom' => $area->[1] ne '' ? "$area->[1]px" : '');
my %parts;
push @{$parts{$_->[0]}}, $_->[1]
    for rows("SELECT PAGE_ID, PART_DOC FROM DT_PARTS WHERE SITE_ID = \@site AND MAIN_ARTICLE_DISP > 0 ORDER BY PAGE_ID, MAIN_ARTICLE_DISP");
for my $p (rows("SELECT PAGE_ID, PAGE_NAME, TITLE, TREE_ADDR FROM DT_PAGE WHERE SITE_ID = \@site AND OPENING_FLG = 1 AND PAGE_KIND <> 0")) {
    my ($id, $name, $title, $tree) = @$p;
    write_file(page_file($id, $tree), "<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"UTF-8\">\n"
        . '<title>' . html($title ne '' ? $title : $name) . "</title>\n<link rel=\"stylesheet\" href=\"style.css\">\n</head>\n<body>\n"
        . $inc{header} . ($l->[7] eq '2' ? $inc{mainimage} . $inc{menu} : $inc{menu} . $inc{mainimage}) . $inc{side1} . $inc{side2}
        . ($l->[5] ? '<div id="main"' . style(overflow => 'hidden', 'text-align' => align($area->[0])) . ">\n<h2>" . html($name) . "</h2>\n"
            . join('', map { "<div class=\"parts\"$parts_style>" . body($_) . "</div>\n" } @{$parts{$id} || []}) . "</div>\n" : '')
        . $inc{footer} . "</body>\n</html>\n");
}
if ($OUT ne "$SITE_DIR/local") {
    for my $dir (qw(img doc)) {
        next unless -d "$SITE_DIR/local/$dir";
        make_path("$OUT/$dir");
        copy($_, "$OUT/$dir/") or die "$_: $!\n" for grep { -f } glob("'$SITE_DIR/local/$dir/*'");
    }
}
dump_tables(qw(DT_PARTS DT_PAGE_FREE DT_PAGE_INQUIRY DT_PAGE_OUTSIDE_LINK DT_PAGE_ITEM_SALE DT_PAGE_ITEM_INQUIRY
    DT_PAGE_ITEM_SALE_VIEW DT_PAGE_ITEM_INQUIRY_VIEW DT_PARTS_INQUIRY));
