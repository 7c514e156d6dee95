# Stand-in for step 44 of the product's Perl site builder: the pages. Each published page (DT_PAGE,
# PAGE_KIND 0 is a category) becomes index.html (the top page) or page<id>.html: its title, the header,
# menu, side menu and footer the other steps made, and the parts placed in its main article (DT_PARTS).
# For the real and test sites the images of the local folder (img, doc) go along.
use strict;
use warnings;
use FindBin;
use File::Copy qw(copy);
require "$FindBin::Bin/site.pl";
our ($OUT, $SITE_DIR);

my %inc = map { $_ => read_file("inc/$_.inc") } qw(header menu side footer);
my %parts;
push @{$parts{$_->[0]}}, $_->[1]
    for rows("SELECT PAGE_ID, PART_DOC FROM DT_PARTS WHERE SITE_ID = \@site AND MAIN_ARTICLE_DISP > 0 ORDER BY PAGE_ID, MAIN_ARTICLE_DISP");
for my $p (rows("SELECT PAGE_ID, PAGE_NAME, TITLE, TREE_ADDR FROM DT_PAGE WHERE SITE_ID = \@site AND OPENING_FLG = 1 AND PAGE_KIND <> 0")) {
    my ($id, $name, $title, $tree) = @$p;
    write_file(page_file($id, $tree), "<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"UTF-8\">\n"
        . '<title>' . html($title ne '' ? $title : $name) . "</title>\n<link rel=\"stylesheet\" href=\"style.css\">\n</head>\n<body>\n"
        . $inc{header} . $inc{menu} . '<div id="main">' . "\n<h2>" . html($name) . "</h2>\n"
        . join('', map { "<div class=\"parts\">$_</div>\n" } @{$parts{$id} || []})
        . "</div>\n" . $inc{side} . $inc{footer} . "</body>\n</html>\n");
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
